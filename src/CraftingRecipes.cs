using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Static recipe helpers for the crafting panel; the class holds no state of its own, so every
/// method reads the current game from GameMemory.
/// </summary>
public class CraftingRecipes : MonoBehaviour
{
	/// <summary>
	/// Builds the list shown for one crafting category, each entry's ItemAmount set to how many the
	/// player can make right now. Category names are matched exactly, case included; an unknown
	/// category returns an empty list, never null.
	/// </summary>
	public static List<Inventory_Item> GetCraftableItems(string _category)
	{
		List<Inventory_Item> itemList = new List<Inventory_Item>();
	
		// List order here is the order the panel shows, so new recipes go where they should
		// appear.
		if(_category == "tools")
		{
		  Inventory_StoneHammer _item0 = new Inventory_StoneHammer();
          // A separate instance is passed in, so whatever GetQuantityCanCraft does to the recipe's
          // ingredient data cannot touch the listed item.
          _item0.ItemAmount = GetQuantityCanCraft(new Inventory_StoneHammer());
		  itemList.Add(_item0);
		  
		  Inventory_IronHammer _item1 = new Inventory_IronHammer();
          _item1.ItemAmount = GetQuantityCanCraft(new Inventory_IronHammer());		  
		  itemList.Add(_item1);
		  
		  Inventory_SteelHammer _item2 = new Inventory_SteelHammer();
          _item2.ItemAmount = GetQuantityCanCraft(new Inventory_SteelHammer());		  
		  itemList.Add(_item2);
		  
		  Inventory_ObsidianHammer _item3 = new Inventory_ObsidianHammer();
          _item3.ItemAmount = GetQuantityCanCraft(new Inventory_ObsidianHammer());		  
		  itemList.Add(_item3);	
		
		  Inventory_StoneHatchet _item4 = new Inventory_StoneHatchet();
          _item4.ItemAmount = GetQuantityCanCraft(new Inventory_StoneHatchet());		  
		  itemList.Add(_item4);
		  
		  Inventory_IronHatchet _item5 = new Inventory_IronHatchet();
          _item5.ItemAmount = GetQuantityCanCraft(new Inventory_IronHatchet());		  
		  itemList.Add(_item5);
		  
		  Inventory_SteelHatchet _item6 = new Inventory_SteelHatchet();
          _item6.ItemAmount = GetQuantityCanCraft(new Inventory_SteelHatchet());		  
		  itemList.Add(_item6);
		  
		  Inventory_ObsidianHatchet _item7 = new Inventory_ObsidianHatchet();
          _item7.ItemAmount = GetQuantityCanCraft(new Inventory_ObsidianHatchet());		  
		  itemList.Add(_item7);	
		  
		  Inventory_StonePickaxe _item8 = new Inventory_StonePickaxe();
          _item8.ItemAmount = GetQuantityCanCraft(new Inventory_StonePickaxe());		  
		  itemList.Add(_item8);
		  
		  Inventory_IronPickaxe _item9 = new Inventory_IronPickaxe();
          _item9.ItemAmount = GetQuantityCanCraft(new Inventory_IronPickaxe());		  
		  itemList.Add(_item9);
		  
		  Inventory_SteelPickaxe _item10 = new Inventory_SteelPickaxe();
          _item10.ItemAmount = GetQuantityCanCraft(new Inventory_SteelPickaxe());		  
		  itemList.Add(_item10);
		  
		  Inventory_ObsidianPickaxe _item11 = new Inventory_ObsidianPickaxe();
          _item11.ItemAmount = GetQuantityCanCraft(new Inventory_ObsidianPickaxe());		  
		  itemList.Add(_item11);	

          Inventory_Item _item12 = new Inventory_WoodenShovel();
          _item12.ItemAmount = GetQuantityCanCraft(new Inventory_WoodenShovel());		  
		  itemList.Add(_item12);	  
		  
          Inventory_Item _item13 = new Inventory_IronShovel();
          _item13.ItemAmount = GetQuantityCanCraft(new Inventory_IronShovel());		  
		  itemList.Add(_item13);

          Inventory_Item _item14 = new Inventory_SteelShovel();
          _item14.ItemAmount = GetQuantityCanCraft(new Inventory_SteelShovel());		  
		  itemList.Add(_item14);

          Inventory_Item _item15 = new Inventory_ObsidianShovel();
          _item15.ItemAmount = GetQuantityCanCraft(new Inventory_ObsidianShovel());		  
		  itemList.Add(_item15);		  
		  
		}
		else if(_category == "misc")
		{
		  Inventory_WoodenPaddle _item0 = new Inventory_WoodenPaddle();
          _item0.ItemAmount = GetQuantityCanCraft(new Inventory_WoodenPaddle());
		  itemList.Add(_item0);

		  Inventory_WoodenBoat _item1 = new Inventory_WoodenBoat();
          _item1.ItemAmount = GetQuantityCanCraft(new Inventory_WoodenBoat());
		  itemList.Add(_item1);

		  Inventory_WoodenChest _item2 = new Inventory_WoodenChest();
          _item2.ItemAmount = GetQuantityCanCraft(new Inventory_WoodenChest());
		  itemList.Add(_item2);

		  Inventory_WoodenBucket _item3 = new Inventory_WoodenBucket();
          _item3.ItemAmount = GetQuantityCanCraft(new Inventory_WoodenBucket());
		  itemList.Add(_item3);

		  Inventory_EmptyWaterskin _item4 = new Inventory_EmptyWaterskin();
          _item4.ItemAmount = GetQuantityCanCraft(new Inventory_EmptyWaterskin());
		  itemList.Add(_item4);

		  Inventory_Compass _item5 = new Inventory_Compass();
          _item5.ItemAmount = GetQuantityCanCraft(new Inventory_Compass());
		  itemList.Add(_item5);

	      Inventory_GlassVial _item6 = new Inventory_GlassVial();
          _item6.ItemAmount = GetQuantityCanCraft(new Inventory_GlassVial());
		  itemList.Add(_item6);

	      Inventory_SleepingBearFur _item7 = new Inventory_SleepingBearFur();
          _item7.ItemAmount = GetQuantityCanCraft(new Inventory_SleepingBearFur());
		  itemList.Add(_item7);
		  
	      Inventory_SleepingWolfSkin _item8 = new Inventory_SleepingWolfSkin();
          _item8.ItemAmount = GetQuantityCanCraft(new Inventory_SleepingWolfSkin());
		  itemList.Add(_item8);		  
		  
	      Inventory_ClothBed _item9 = new Inventory_ClothBed();
          _item9.ItemAmount = GetQuantityCanCraft(new Inventory_ClothBed());
		  itemList.Add(_item9);

	      Inventory_Torch _item10 = new Inventory_Torch();
          _item10.ItemAmount = GetQuantityCanCraft(new Inventory_Torch());
		  itemList.Add(_item10);

	      Inventory_TikiTorch _item11 = new Inventory_TikiTorch();
          _item11.ItemAmount = GetQuantityCanCraft(new Inventory_TikiTorch());
		  itemList.Add(_item11);
		  
	      Inventory_Firepit _item12 = new Inventory_Firepit();
          _item12.ItemAmount = GetQuantityCanCraft(new Inventory_Firepit());
		  itemList.Add(_item12);

	      Inventory_Forge _item13 = new Inventory_Forge();
          _item13.ItemAmount = GetQuantityCanCraft(new Inventory_Forge());
		  itemList.Add(_item13);

	      Inventory_Anvil _item14 = new Inventory_Anvil();
          _item14.ItemAmount = GetQuantityCanCraft(new Inventory_Anvil());
		  itemList.Add(_item14);
		  
	      Inventory_BrewingCauldron _item15 = new Inventory_BrewingCauldron();
          _item15.ItemAmount = GetQuantityCanCraft(new Inventory_BrewingCauldron());
		  itemList.Add(_item15);

	      Inventory_PestleMortar _item16 = new Inventory_PestleMortar();
          _item16.ItemAmount = GetQuantityCanCraft(new Inventory_PestleMortar());
		  itemList.Add(_item16);
		  
	      Inventory_WorldMap _item17 = new Inventory_WorldMap();
          _item17.ItemAmount = GetQuantityCanCraft(new Inventory_WorldMap());
		  itemList.Add(_item17);		  
		  
		}
		else if(_category == "building")
		{
		  Inventory_WoodenFoundation _item0 = new Inventory_WoodenFoundation();
          _item0.ItemAmount = GetQuantityCanCraft(new Inventory_WoodenFoundation());
		  itemList.Add(_item0);	  

		  Inventory_WoodenPanel _item1 = new Inventory_WoodenPanel();
          _item1.ItemAmount = GetQuantityCanCraft(new Inventory_WoodenPanel());
		  itemList.Add(_item1);	  
		  
		  Inventory_WoodenWall _item2 = new Inventory_WoodenWall();
          _item2.ItemAmount = GetQuantityCanCraft(new Inventory_WoodenWall());
		  itemList.Add(_item2);	
		  
		  Inventory_WoodenLowWall _item3 = new Inventory_WoodenLowWall();
          _item3.ItemAmount = GetQuantityCanCraft(new Inventory_WoodenLowWall());
		  itemList.Add(_item3);	
		  
		  Inventory_WoodenDoor _item4 = new Inventory_WoodenDoor();
          _item4.ItemAmount = GetQuantityCanCraft(new Inventory_WoodenDoor());
		  itemList.Add(_item4);		  

		  Inventory_WoodenDoorWall _item5 = new Inventory_WoodenDoorWall();
          _item5.ItemAmount = GetQuantityCanCraft(new Inventory_WoodenDoorWall());
		  itemList.Add(_item5);		  
		  
		  Inventory_WoodenWindowWall _item6 = new Inventory_WoodenWindowWall();
          _item6.ItemAmount = GetQuantityCanCraft(new Inventory_WoodenWindowWall());
		  itemList.Add(_item6);		  

		  Inventory_WoodenSlopes _item7 = new Inventory_WoodenSlopes();
          _item7.ItemAmount = GetQuantityCanCraft(new Inventory_WoodenSlopes());
		  itemList.Add(_item7);		

		  Inventory_WoodenStairs _item8 = new Inventory_WoodenStairs();
          _item8.ItemAmount = GetQuantityCanCraft(new Inventory_WoodenStairs());
		  itemList.Add(_item8);		  
		  
		  Inventory_FoundationSteps _item9 = new Inventory_FoundationSteps();
          _item9.ItemAmount = GetQuantityCanCraft(new Inventory_FoundationSteps());
		  itemList.Add(_item9);		 
		}
		else if(_category == "weaponry")
		{
		  Inventory_IronMachete _item0 = new Inventory_IronMachete();
          _item0.ItemAmount = GetQuantityCanCraft(new Inventory_IronMachete());
		  itemList.Add(_item0);	

		  Inventory_SteelMachete _item1 = new Inventory_SteelMachete();
          _item1.ItemAmount = GetQuantityCanCraft(new Inventory_SteelMachete());
		  itemList.Add(_item1);		

		  Inventory_ObsidianMachete _item2 = new Inventory_ObsidianMachete();
          _item2.ItemAmount = GetQuantityCanCraft(new Inventory_ObsidianMachete());
		  itemList.Add(_item2);		  
		  
		  Inventory_Longbow _item3 = new Inventory_Longbow();
          _item3.ItemAmount = GetQuantityCanCraft(new Inventory_Longbow());
		  itemList.Add(_item3);
		  
		  Inventory_CompositeBow _item4 = new Inventory_CompositeBow();
          _item4.ItemAmount = GetQuantityCanCraft(new Inventory_CompositeBow());
		  itemList.Add(_item4);

		  Inventory_WoodenArrow _item5 = new Inventory_WoodenArrow();
          _item5.ItemAmount = GetQuantityCanCraft(new Inventory_WoodenArrow());
		  itemList.Add(_item5);		

		  Inventory_IronTippedArrow _item6 = new Inventory_IronTippedArrow();
          _item6.ItemAmount = GetQuantityCanCraft(new Inventory_IronTippedArrow());
		  itemList.Add(_item6);
		  
		  Inventory_SteelTippedArrow _item7 = new Inventory_SteelTippedArrow();
          _item7.ItemAmount = GetQuantityCanCraft(new Inventory_SteelTippedArrow());
		  itemList.Add(_item7);		
		  
		  Inventory_IvoryTippedArrow _item8 = new Inventory_IvoryTippedArrow();
          _item8.ItemAmount = GetQuantityCanCraft(new Inventory_IvoryTippedArrow());
		  itemList.Add(_item8);		  
		}
		else if(_category == "materials")
		{
		  Inventory_RadiationPill _item0 = new Inventory_RadiationPill();
          _item0.ItemAmount = GetQuantityCanCraft(new Inventory_RadiationPill());		  
		  itemList.Add(_item0);
		  
		  Inventory_SteelOre _item1 = new Inventory_SteelOre();
          _item1.ItemAmount = GetQuantityCanCraft(new Inventory_SteelOre());		  
		  itemList.Add(_item1);
		  
		  Inventory_IvoryArrowTip _item2 = new Inventory_IvoryArrowTip();
          _item2.ItemAmount = GetQuantityCanCraft(new Inventory_IvoryArrowTip());		  
		  itemList.Add(_item2);
		  
		  Inventory_String _item3 = new Inventory_String();
          _item3.ItemAmount = GetQuantityCanCraft(new Inventory_String());		  
		  itemList.Add(_item3);
		  
		  Inventory_Cloth _item4 = new Inventory_Cloth();
          _item4.ItemAmount = GetQuantityCanCraft(new Inventory_Cloth());		  
		  itemList.Add(_item4);
		  
		  Inventory_WoodenStick _item5 = new Inventory_WoodenStick();
          _item5.ItemAmount = GetQuantityCanCraft(new Inventory_WoodenStick());		  
		  itemList.Add(_item5);
		  
		  Inventory_CrushedBone _item6 = new Inventory_CrushedBone();
          _item6.ItemAmount = GetQuantityCanCraft(new Inventory_CrushedBone());		  
		  itemList.Add(_item6);
		  
		  Inventory_CrushedHoundHorn _item7 = new Inventory_CrushedHoundHorn();
          _item7.ItemAmount = GetQuantityCanCraft(new Inventory_CrushedHoundHorn());		  
		  itemList.Add(_item7);

		  Inventory_CrushedStagHorn _item8 = new Inventory_CrushedStagHorn();
          _item8.ItemAmount = GetQuantityCanCraft(new Inventory_CrushedStagHorn());		  
		  itemList.Add(_item8);
		  
		  Inventory_Fiber _item9 = new Inventory_Fiber();
          _item9.ItemAmount = GetQuantityCanCraft(new Inventory_Fiber());		  
		  itemList.Add(_item9);		  
		}
		else if(_category == "male clothing")
		{
		  Inventory_MaleShirt1 _item0 = new Inventory_MaleShirt1();
          _item0.ItemAmount = GetQuantityCanCraft(new Inventory_MaleShirt1());		  
		  itemList.Add(_item0);
		  
		  Inventory_MaleJacket _item1 = new Inventory_MaleJacket();
          _item1.ItemAmount = GetQuantityCanCraft(new Inventory_MaleJacket());		  
		  itemList.Add(_item1);		  
		  
		  Inventory_ClothPantsM _item2 = new Inventory_ClothPantsM();
          _item2.ItemAmount = GetQuantityCanCraft(new Inventory_ClothPantsM());		  
		  itemList.Add(_item2);
		  
		  Inventory_MaleDenimPants _item3 = new Inventory_MaleDenimPants();
          _item3.ItemAmount = GetQuantityCanCraft(new Inventory_MaleDenimPants());		  
		  itemList.Add(_item3);

		  Inventory_LightBootsM _item4 = new Inventory_LightBootsM();
          _item4.ItemAmount = GetQuantityCanCraft(new Inventory_LightBootsM());		  
		  itemList.Add(_item4);
		  
		  Inventory_HeavyBootsM _item5 = new Inventory_HeavyBootsM();
          _item5.ItemAmount = GetQuantityCanCraft(new Inventory_HeavyBootsM());		  
		  itemList.Add(_item5);		  
		  
		  Inventory_LightHelmetM _item6 = new Inventory_LightHelmetM();
          _item6.ItemAmount = GetQuantityCanCraft(new Inventory_LightHelmetM());		  
		  itemList.Add(_item6);
		  
		  Inventory_HeavyHelmetM _item7 = new Inventory_HeavyHelmetM();
          _item7.ItemAmount = GetQuantityCanCraft(new Inventory_HeavyHelmetM());		  
		  itemList.Add(_item7);		  
		  
		  Inventory_RadiationJacketM _item8 = new Inventory_RadiationJacketM();
          _item8.ItemAmount = GetQuantityCanCraft(new Inventory_RadiationJacketM());		  
		  itemList.Add(_item8);
		  
		  Inventory_ArmorVestM _item9 = new Inventory_ArmorVestM();
          _item9.ItemAmount = GetQuantityCanCraft(new Inventory_ArmorVestM());		  
		  itemList.Add(_item9);		  

		  Inventory_HatMaskM _item10 = new Inventory_HatMaskM();
          _item10.ItemAmount = GetQuantityCanCraft(new Inventory_HatMaskM());		  
		  itemList.Add(_item10);

		  Inventory_BalaclavaM _item11 = new Inventory_BalaclavaM();
          _item11.ItemAmount = GetQuantityCanCraft(new Inventory_BalaclavaM());		  
		  itemList.Add(_item11);		  
		}
		else if(_category == "female clothing")
		{
		  Inventory_FemaleShirt1 _item0 = new Inventory_FemaleShirt1();
          _item0.ItemAmount = GetQuantityCanCraft(new Inventory_FemaleShirt1());		  
		  itemList.Add(_item0);
		  
		  Inventory_FemaleJacket _item1 = new Inventory_FemaleJacket();
          _item1.ItemAmount = GetQuantityCanCraft(new Inventory_FemaleJacket());		  
		  itemList.Add(_item1);		  
		  
		  Inventory_ClothPantsF _item2 = new Inventory_ClothPantsF();
          _item2.ItemAmount = GetQuantityCanCraft(new Inventory_ClothPantsF());		  
		  itemList.Add(_item2);

		  Inventory_FemaleDenimPants _item3 = new Inventory_FemaleDenimPants();
          _item3.ItemAmount = GetQuantityCanCraft(new Inventory_FemaleDenimPants());		  
		  itemList.Add(_item3);
		  
		  Inventory_LightBootsF _item4 = new Inventory_LightBootsF();
          _item4.ItemAmount = GetQuantityCanCraft(new Inventory_LightBootsF());		  
		  itemList.Add(_item4);
		  
		  Inventory_HeavyBootsF _item5 = new Inventory_HeavyBootsF();
          _item5.ItemAmount = GetQuantityCanCraft(new Inventory_HeavyBootsF());		  
		  itemList.Add(_item5);		  
		  
		  Inventory_LightHelmetF _item6 = new Inventory_LightHelmetF();
          _item6.ItemAmount = GetQuantityCanCraft(new Inventory_LightHelmetF());		  
		  itemList.Add(_item6);
		  
		  Inventory_HeavyHelmetF _item7 = new Inventory_HeavyHelmetF();
          _item7.ItemAmount = GetQuantityCanCraft(new Inventory_HeavyHelmetF());		  
		  itemList.Add(_item7);		  
		  
		  Inventory_RadiationJacketF _item8 = new Inventory_RadiationJacketF();
          _item8.ItemAmount = GetQuantityCanCraft(new Inventory_RadiationJacketF());		  
		  itemList.Add(_item8);
		  
		  Inventory_ArmorVestF _item9 = new Inventory_ArmorVestF();
          _item9.ItemAmount = GetQuantityCanCraft(new Inventory_ArmorVestF());		  
		  itemList.Add(_item9);		  

		  Inventory_HatMaskF _item10 = new Inventory_HatMaskF();
          _item10.ItemAmount = GetQuantityCanCraft(new Inventory_HatMaskF());		  
		  itemList.Add(_item10);

		  Inventory_BalaclavaF _item11 = new Inventory_BalaclavaF();
          _item11.ItemAmount = GetQuantityCanCraft(new Inventory_BalaclavaF());		  
		  itemList.Add(_item11);		  
		}
		return itemList;
	}
	
	/// <summary>
	/// Returns how many times the recipe can be made from the player's inventory. Creative mode
	/// always answers 10, and full-version items answer 0 in the free game.
	/// </summary>
	public static int GetQuantityCanCraft(Inventory_Item _item)
	{
        // Checked first, so creative mode ignores both the full-version lock and the inventory.
        if(GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID, "CurrentMode") == "creative")
        {
            return 10;
        }
        
        if(_item.RequiresFullVersion)
        {
	        // Expects an object named "_Manager" with a MainMenuManager in the scene; without it,
	        // this throws for any full-version item.
	        if(GameObject.Find("_Manager").GetComponent<MainMenuManager>().IS_FREE_GAME)
	        {
	           return 0;
	        }        
        }

		List<Inventory_Item> playerInventory = InventoryItemFunctions.GetInventoryItems(0);
		
		// -1 means no ingredient has been counted yet. If every slot is "empty", or the list is
		// empty, -1 is returned, and callers must treat it as "no limit known" rather than a
		// count.
		int quantityCanCraft = -1;
	
		int i;
		for(i = 0; i < _item.ItemsNeededToCraft.Count; i++)
		{
			// Slots named "empty" are unused recipe slots and never limit the result.
			if(_item.ItemsNeededToCraft[i].ItemName != "empty")
			{
				Inventory_Item itemToFind = _item.ItemsNeededToCraft[i];
				
				int quantityTemp;
				
				// A held pestle and mortar is counted as if the player held 1000, so it never
				// becomes the limiting ingredient; one not held counts 0 below. It is not deducted
				// when crafting, see DeductItemRecipeFromInventory.
				if(itemToFind.ItemName == "Pestle and mortar" && InventoryItemFunctions.GetTotalItemAmountInInventory(itemToFind) > 0)
				{
				    quantityTemp = 1000 / itemToFind.ItemAmount;
				}
				else
				{
				    quantityTemp = InventoryItemFunctions.GetTotalItemAmountInInventory(itemToFind) / itemToFind.ItemAmount;
				}
				if(quantityCanCraft == -1 || quantityTemp < quantityCanCraft)
				{
					quantityCanCraft = quantityTemp;
				}
			}
		}
		return quantityCanCraft;
	}	
	
	// takes resources required for a recipe away from the player's inventory; if player has sufficient resources. 
	public static bool DeductItemRecipeFromInventory(Inventory_Item _item)
	{
        // Creative mode crafts for free and reports success without touching the inventory.
        if(GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID, "CurrentMode") == "creative")
        {
            return true;
        }
	
		bool canDeductResources = true;
		int i;
		
		// Ingredients are removed one by one. If a later one fails, the earlier removals stay
		// done, so callers should check with GetQuantityCanCraft first.
		for(i = 0; i < _item.ItemsNeededToCraft.Count; i++)
		{
		    // This changes the recipe's ingredient in place, scaling the per-craft need by the
		    // batch size: 3 wood for 4 items becomes 12. Calling this twice on the same item would
		    // scale it twice.
		    _item.ItemsNeededToCraft[i].ItemAmount *= _item.ItemAmount;
		
            // Tools such as the pestle and mortar are required but kept. Their amount goes back to
            // 1 so the scaled value is not left on the shared ingredient.
            if(_item.ItemsNeededToCraft[i].DoesDeductWhenCrafted == false)
            {
                _item.ItemsNeededToCraft[i].ItemAmount = 1;
                continue;
            }
            
			if(!InventoryItemFunctions.RemovePlayerInventoryItem(_item.ItemsNeededToCraft[i], -1))
			{
				canDeductResources = false;
				break;
			}
		}
		
		// Runs even after a failed removal, so the display shows whatever was taken.
		UIFunctions.RefreshConstantInventory();		
		
		return canDeductResources;
	}	
	
}
