/*
 * Builds the crafting menu and applies recipes against the player's inventory. GetCraftableItems
 * picks a fixed list of item types by category name and stamps each with how many times it can be
 * crafted right now. GetQuantityCanCraft works that number out from the player's holdings and each
 * recipe's ItemsNeededToCraft. DeductItemRecipeFromInventory then removes the ingredients for the
 * number of crafts held in the item's own ItemAmount. Both recipe methods read the mode from
 * GameMemory under the current game id and short-circuit in creative mode, so that mode neither
 * limits nor costs anything.
 */
using UnityEngine;
using System.Collections.Generic;

public class CraftingRecipes : MonoBehaviour
{
	/// <summary>
	/// Returns a new list for the given category. The string must match one of the seven branch
	/// names exactly, case and spaces included, or the list comes back empty. Items appear in the
	/// order they are added below. On each listed item, ItemAmount holds the craftable count rather
	/// than an owned amount. Every call builds new instances and recounts the inventory for each
	/// entry, so a category costs one GetQuantityCanCraft call per item.
	/// </summary>
	public static List<Inventory_Item> GetCraftableItems(string _category)
	{
		// Filled by at most one branch below.
		List<Inventory_Item> itemList = new List<Inventory_Item>();
	
		if(_category == "tools")
		{
		  // Each entry takes the same three steps: create the item to show, set its ItemAmount
		  // from GetQuantityCanCraft on a second fresh instance of the same type, then append it.
		  // A new item type needs all three lines in its branch, or it is either missing from the
		  // menu or shown with whatever ItemAmount its constructor gives.
		  Inventory_StoneHammer stoneHammer = new Inventory_StoneHammer();
          // The count is computed on a separate fresh instance, so stoneHammer itself only
          // receives the resulting number.
          stoneHammer.ItemAmount = GetQuantityCanCraft(new Inventory_StoneHammer());
		  itemList.Add(stoneHammer);
		  
		  Inventory_IronHammer ironHammer = new Inventory_IronHammer();
          ironHammer.ItemAmount = GetQuantityCanCraft(new Inventory_IronHammer());		  
		  itemList.Add(ironHammer);
		  
		  Inventory_SteelHammer steelHammer = new Inventory_SteelHammer();
          steelHammer.ItemAmount = GetQuantityCanCraft(new Inventory_SteelHammer());		  
		  itemList.Add(steelHammer);
		  
		  Inventory_ObsidianHammer obsidianHammer = new Inventory_ObsidianHammer();
          obsidianHammer.ItemAmount = GetQuantityCanCraft(new Inventory_ObsidianHammer());		  
		  itemList.Add(obsidianHammer);	
		
		  Inventory_StoneHatchet stoneHatchet = new Inventory_StoneHatchet();
          stoneHatchet.ItemAmount = GetQuantityCanCraft(new Inventory_StoneHatchet());		  
		  itemList.Add(stoneHatchet);
		  
		  Inventory_IronHatchet ironHatchet = new Inventory_IronHatchet();
          ironHatchet.ItemAmount = GetQuantityCanCraft(new Inventory_IronHatchet());		  
		  itemList.Add(ironHatchet);
		  
		  Inventory_SteelHatchet steelHatchet = new Inventory_SteelHatchet();
          steelHatchet.ItemAmount = GetQuantityCanCraft(new Inventory_SteelHatchet());		  
		  itemList.Add(steelHatchet);
		  
		  Inventory_ObsidianHatchet obsidianHatchet = new Inventory_ObsidianHatchet();
          obsidianHatchet.ItemAmount = GetQuantityCanCraft(new Inventory_ObsidianHatchet());		  
		  itemList.Add(obsidianHatchet);	
		  
		  Inventory_StonePickaxe stonePickaxe = new Inventory_StonePickaxe();
          stonePickaxe.ItemAmount = GetQuantityCanCraft(new Inventory_StonePickaxe());		  
		  itemList.Add(stonePickaxe);
		  
		  Inventory_IronPickaxe ironPickaxe = new Inventory_IronPickaxe();
          ironPickaxe.ItemAmount = GetQuantityCanCraft(new Inventory_IronPickaxe());		  
		  itemList.Add(ironPickaxe);
		  
		  Inventory_SteelPickaxe steelPickaxe = new Inventory_SteelPickaxe();
          steelPickaxe.ItemAmount = GetQuantityCanCraft(new Inventory_SteelPickaxe());		  
		  itemList.Add(steelPickaxe);
		  
		  Inventory_ObsidianPickaxe obsidianPickaxe = new Inventory_ObsidianPickaxe();
          obsidianPickaxe.ItemAmount = GetQuantityCanCraft(new Inventory_ObsidianPickaxe());		  
		  itemList.Add(obsidianPickaxe);	

          // The shovels are held in Inventory_Item variables rather than their own types. Only
          // ItemAmount is set, which the base type exposes, so the result matches the entries
          // above.
          Inventory_Item woodenShovel = new Inventory_WoodenShovel();
          woodenShovel.ItemAmount = GetQuantityCanCraft(new Inventory_WoodenShovel());		  
		  itemList.Add(woodenShovel);	  
		  
          Inventory_Item ironShovel = new Inventory_IronShovel();
          ironShovel.ItemAmount = GetQuantityCanCraft(new Inventory_IronShovel());		  
		  itemList.Add(ironShovel);

          Inventory_Item steelShovel = new Inventory_SteelShovel();
          steelShovel.ItemAmount = GetQuantityCanCraft(new Inventory_SteelShovel());		  
		  itemList.Add(steelShovel);

          Inventory_Item obsidianShovel = new Inventory_ObsidianShovel();
          obsidianShovel.ItemAmount = GetQuantityCanCraft(new Inventory_ObsidianShovel());		  
		  itemList.Add(obsidianShovel);		  
		  
		}
		else if(_category == "misc")
		{
		  // The "misc" branch lists 18 entries counted the same way as the 16 tools. An entry with
		  // a count of 0 is still listed, since nothing here filters by amount.
		  Inventory_WoodenPaddle woodenPaddle = new Inventory_WoodenPaddle();
          woodenPaddle.ItemAmount = GetQuantityCanCraft(new Inventory_WoodenPaddle());
		  itemList.Add(woodenPaddle);

		  Inventory_WoodenBoat woodenBoat = new Inventory_WoodenBoat();
          woodenBoat.ItemAmount = GetQuantityCanCraft(new Inventory_WoodenBoat());
		  itemList.Add(woodenBoat);

		  Inventory_WoodenChest woodenChest = new Inventory_WoodenChest();
          woodenChest.ItemAmount = GetQuantityCanCraft(new Inventory_WoodenChest());
		  itemList.Add(woodenChest);

		  Inventory_WoodenBucket woodenBucket = new Inventory_WoodenBucket();
          woodenBucket.ItemAmount = GetQuantityCanCraft(new Inventory_WoodenBucket());
		  itemList.Add(woodenBucket);

		  Inventory_EmptyWaterskin emptyWaterskin = new Inventory_EmptyWaterskin();
          emptyWaterskin.ItemAmount = GetQuantityCanCraft(new Inventory_EmptyWaterskin());
		  itemList.Add(emptyWaterskin);

		  Inventory_Compass compass = new Inventory_Compass();
          compass.ItemAmount = GetQuantityCanCraft(new Inventory_Compass());
		  itemList.Add(compass);

	      Inventory_GlassVial glassVial = new Inventory_GlassVial();
          glassVial.ItemAmount = GetQuantityCanCraft(new Inventory_GlassVial());
		  itemList.Add(glassVial);

	      Inventory_SleepingBearFur sleepingBearFur = new Inventory_SleepingBearFur();
          sleepingBearFur.ItemAmount = GetQuantityCanCraft(new Inventory_SleepingBearFur());
		  itemList.Add(sleepingBearFur);
		  
	      Inventory_SleepingWolfSkin sleepingWolfSkin = new Inventory_SleepingWolfSkin();
          sleepingWolfSkin.ItemAmount = GetQuantityCanCraft(new Inventory_SleepingWolfSkin());
		  itemList.Add(sleepingWolfSkin);		  
		  
	      Inventory_ClothBed clothBed = new Inventory_ClothBed();
          clothBed.ItemAmount = GetQuantityCanCraft(new Inventory_ClothBed());
		  itemList.Add(clothBed);

	      Inventory_Torch torch = new Inventory_Torch();
          torch.ItemAmount = GetQuantityCanCraft(new Inventory_Torch());
		  itemList.Add(torch);

	      Inventory_TikiTorch tikiTorch = new Inventory_TikiTorch();
          tikiTorch.ItemAmount = GetQuantityCanCraft(new Inventory_TikiTorch());
		  itemList.Add(tikiTorch);
		  
	      Inventory_Firepit firepit = new Inventory_Firepit();
          firepit.ItemAmount = GetQuantityCanCraft(new Inventory_Firepit());
		  itemList.Add(firepit);

	      Inventory_Forge forge = new Inventory_Forge();
          forge.ItemAmount = GetQuantityCanCraft(new Inventory_Forge());
		  itemList.Add(forge);

	      Inventory_Anvil anvil = new Inventory_Anvil();
          anvil.ItemAmount = GetQuantityCanCraft(new Inventory_Anvil());
		  itemList.Add(anvil);
		  
	      Inventory_BrewingCauldron brewingCauldron = new Inventory_BrewingCauldron();
          brewingCauldron.ItemAmount = GetQuantityCanCraft(new Inventory_BrewingCauldron());
		  itemList.Add(brewingCauldron);

	      Inventory_PestleMortar pestleMortar = new Inventory_PestleMortar();
          pestleMortar.ItemAmount = GetQuantityCanCraft(new Inventory_PestleMortar());
		  itemList.Add(pestleMortar);
		  
	      Inventory_WorldMap worldMap = new Inventory_WorldMap();
          worldMap.ItemAmount = GetQuantityCanCraft(new Inventory_WorldMap());
		  itemList.Add(worldMap);		  
		  
		}
		else if(_category == "building")
		{
		  // Ten building entries, built with the same three steps.
		  Inventory_WoodenFoundation woodenFoundation = new Inventory_WoodenFoundation();
          woodenFoundation.ItemAmount = GetQuantityCanCraft(new Inventory_WoodenFoundation());
		  itemList.Add(woodenFoundation);	  

		  Inventory_WoodenPanel woodenPanel = new Inventory_WoodenPanel();
          woodenPanel.ItemAmount = GetQuantityCanCraft(new Inventory_WoodenPanel());
		  itemList.Add(woodenPanel);	  
		  
		  Inventory_WoodenWall woodenWall = new Inventory_WoodenWall();
          woodenWall.ItemAmount = GetQuantityCanCraft(new Inventory_WoodenWall());
		  itemList.Add(woodenWall);	
		  
		  Inventory_WoodenLowWall woodenLowWall = new Inventory_WoodenLowWall();
          woodenLowWall.ItemAmount = GetQuantityCanCraft(new Inventory_WoodenLowWall());
		  itemList.Add(woodenLowWall);	
		  
		  Inventory_WoodenDoor woodenDoor = new Inventory_WoodenDoor();
          woodenDoor.ItemAmount = GetQuantityCanCraft(new Inventory_WoodenDoor());
		  itemList.Add(woodenDoor);		  

		  Inventory_WoodenDoorWall woodenDoorWall = new Inventory_WoodenDoorWall();
          woodenDoorWall.ItemAmount = GetQuantityCanCraft(new Inventory_WoodenDoorWall());
		  itemList.Add(woodenDoorWall);		  
		  
		  Inventory_WoodenWindowWall woodenWindowWall = new Inventory_WoodenWindowWall();
          woodenWindowWall.ItemAmount = GetQuantityCanCraft(new Inventory_WoodenWindowWall());
		  itemList.Add(woodenWindowWall);		  

		  Inventory_WoodenSlopes woodenSlopes = new Inventory_WoodenSlopes();
          woodenSlopes.ItemAmount = GetQuantityCanCraft(new Inventory_WoodenSlopes());
		  itemList.Add(woodenSlopes);		

		  Inventory_WoodenStairs woodenStairs = new Inventory_WoodenStairs();
          woodenStairs.ItemAmount = GetQuantityCanCraft(new Inventory_WoodenStairs());
		  itemList.Add(woodenStairs);		  
		  
		  Inventory_FoundationSteps foundationSteps = new Inventory_FoundationSteps();
          foundationSteps.ItemAmount = GetQuantityCanCraft(new Inventory_FoundationSteps());
		  itemList.Add(foundationSteps);		 
		}
		else if(_category == "weaponry")
		{
		  // Nine weapon and arrow entries. Each count is in crafts, not items; the AmountCrafted
		  // yield is applied only when the finished result is taken in GameCraftingWidget.
		  Inventory_IronMachete ironMachete = new Inventory_IronMachete();
          ironMachete.ItemAmount = GetQuantityCanCraft(new Inventory_IronMachete());
		  itemList.Add(ironMachete);	

		  Inventory_SteelMachete steelMachete = new Inventory_SteelMachete();
          steelMachete.ItemAmount = GetQuantityCanCraft(new Inventory_SteelMachete());
		  itemList.Add(steelMachete);		

		  Inventory_ObsidianMachete obsidianMachete = new Inventory_ObsidianMachete();
          obsidianMachete.ItemAmount = GetQuantityCanCraft(new Inventory_ObsidianMachete());
		  itemList.Add(obsidianMachete);		  
		  
		  Inventory_Longbow longbow = new Inventory_Longbow();
          longbow.ItemAmount = GetQuantityCanCraft(new Inventory_Longbow());
		  itemList.Add(longbow);
		  
		  Inventory_CompositeBow compositeBow = new Inventory_CompositeBow();
          compositeBow.ItemAmount = GetQuantityCanCraft(new Inventory_CompositeBow());
		  itemList.Add(compositeBow);

		  Inventory_WoodenArrow woodenArrow = new Inventory_WoodenArrow();
          woodenArrow.ItemAmount = GetQuantityCanCraft(new Inventory_WoodenArrow());
		  itemList.Add(woodenArrow);		

		  Inventory_IronTippedArrow ironTippedArrow = new Inventory_IronTippedArrow();
          ironTippedArrow.ItemAmount = GetQuantityCanCraft(new Inventory_IronTippedArrow());
		  itemList.Add(ironTippedArrow);
		  
		  Inventory_SteelTippedArrow steelTippedArrow = new Inventory_SteelTippedArrow();
          steelTippedArrow.ItemAmount = GetQuantityCanCraft(new Inventory_SteelTippedArrow());
		  itemList.Add(steelTippedArrow);		
		  
		  Inventory_IvoryTippedArrow ivoryTippedArrow = new Inventory_IvoryTippedArrow();
          ivoryTippedArrow.ItemAmount = GetQuantityCanCraft(new Inventory_IvoryTippedArrow());
		  itemList.Add(ivoryTippedArrow);		  
		}
		else if(_category == "materials")
		{
		  // Ten material entries, including the pill and ore types, built the same way.
		  Inventory_RadiationPill radiationPill = new Inventory_RadiationPill();
          radiationPill.ItemAmount = GetQuantityCanCraft(new Inventory_RadiationPill());		  
		  itemList.Add(radiationPill);
		  
		  Inventory_SteelOre steelOre = new Inventory_SteelOre();
          steelOre.ItemAmount = GetQuantityCanCraft(new Inventory_SteelOre());		  
		  itemList.Add(steelOre);
		  
		  Inventory_IvoryArrowTip ivoryArrowTip = new Inventory_IvoryArrowTip();
          ivoryArrowTip.ItemAmount = GetQuantityCanCraft(new Inventory_IvoryArrowTip());		  
		  itemList.Add(ivoryArrowTip);
		  
		  Inventory_String str = new Inventory_String();
          str.ItemAmount = GetQuantityCanCraft(new Inventory_String());		  
		  itemList.Add(str);
		  
		  Inventory_Cloth cloth = new Inventory_Cloth();
          cloth.ItemAmount = GetQuantityCanCraft(new Inventory_Cloth());		  
		  itemList.Add(cloth);
		  
		  Inventory_WoodenStick woodenStick = new Inventory_WoodenStick();
          woodenStick.ItemAmount = GetQuantityCanCraft(new Inventory_WoodenStick());		  
		  itemList.Add(woodenStick);
		  
		  Inventory_CrushedBone crushedBone = new Inventory_CrushedBone();
          crushedBone.ItemAmount = GetQuantityCanCraft(new Inventory_CrushedBone());		  
		  itemList.Add(crushedBone);
		  
		  Inventory_CrushedHoundHorn crushedHoundHorn = new Inventory_CrushedHoundHorn();
          crushedHoundHorn.ItemAmount = GetQuantityCanCraft(new Inventory_CrushedHoundHorn());		  
		  itemList.Add(crushedHoundHorn);

		  Inventory_CrushedStagHorn crushedStagHorn = new Inventory_CrushedStagHorn();
          crushedStagHorn.ItemAmount = GetQuantityCanCraft(new Inventory_CrushedStagHorn());		  
		  itemList.Add(crushedStagHorn);
		  
		  Inventory_Fiber fiber = new Inventory_Fiber();
          fiber.ItemAmount = GetQuantityCanCraft(new Inventory_Fiber());		  
		  itemList.Add(fiber);		  
		}
		else if(_category == "male clothing")
		{
		  // Twelve male clothing entries. The female branch below lists the matching F or Female
		  // types in the same order.
		  Inventory_MaleShirt1 maleShirt1 = new Inventory_MaleShirt1();
          maleShirt1.ItemAmount = GetQuantityCanCraft(new Inventory_MaleShirt1());		  
		  itemList.Add(maleShirt1);
		  
		  Inventory_MaleJacket maleJacket = new Inventory_MaleJacket();
          maleJacket.ItemAmount = GetQuantityCanCraft(new Inventory_MaleJacket());		  
		  itemList.Add(maleJacket);		  
		  
		  Inventory_ClothPantsM clothPantsM = new Inventory_ClothPantsM();
          clothPantsM.ItemAmount = GetQuantityCanCraft(new Inventory_ClothPantsM());		  
		  itemList.Add(clothPantsM);
		  
		  Inventory_MaleDenimPants maleDenimPants = new Inventory_MaleDenimPants();
          maleDenimPants.ItemAmount = GetQuantityCanCraft(new Inventory_MaleDenimPants());		  
		  itemList.Add(maleDenimPants);

		  Inventory_LightBootsM lightBootsM = new Inventory_LightBootsM();
          lightBootsM.ItemAmount = GetQuantityCanCraft(new Inventory_LightBootsM());		  
		  itemList.Add(lightBootsM);
		  
		  Inventory_HeavyBootsM heavyBootsM = new Inventory_HeavyBootsM();
          heavyBootsM.ItemAmount = GetQuantityCanCraft(new Inventory_HeavyBootsM());		  
		  itemList.Add(heavyBootsM);		  
		  
		  Inventory_LightHelmetM lightHelmetM = new Inventory_LightHelmetM();
          lightHelmetM.ItemAmount = GetQuantityCanCraft(new Inventory_LightHelmetM());		  
		  itemList.Add(lightHelmetM);
		  
		  Inventory_HeavyHelmetM heavyHelmetM = new Inventory_HeavyHelmetM();
          heavyHelmetM.ItemAmount = GetQuantityCanCraft(new Inventory_HeavyHelmetM());		  
		  itemList.Add(heavyHelmetM);		  
		  
		  Inventory_RadiationJacketM radiationJacketM = new Inventory_RadiationJacketM();
          radiationJacketM.ItemAmount = GetQuantityCanCraft(new Inventory_RadiationJacketM());		  
		  itemList.Add(radiationJacketM);
		  
		  Inventory_ArmorVestM armorVestM = new Inventory_ArmorVestM();
          armorVestM.ItemAmount = GetQuantityCanCraft(new Inventory_ArmorVestM());		  
		  itemList.Add(armorVestM);		  

		  Inventory_HatMaskM hatMaskM = new Inventory_HatMaskM();
          hatMaskM.ItemAmount = GetQuantityCanCraft(new Inventory_HatMaskM());		  
		  itemList.Add(hatMaskM);

		  Inventory_BalaclavaM balaclavaM = new Inventory_BalaclavaM();
          balaclavaM.ItemAmount = GetQuantityCanCraft(new Inventory_BalaclavaM());		  
		  itemList.Add(balaclavaM);		  
		}
		else if(_category == "female clothing")
		{
		  Inventory_FemaleShirt1 femaleShirt1 = new Inventory_FemaleShirt1();
          femaleShirt1.ItemAmount = GetQuantityCanCraft(new Inventory_FemaleShirt1());		  
		  itemList.Add(femaleShirt1);
		  
		  Inventory_FemaleJacket femaleJacket = new Inventory_FemaleJacket();
          femaleJacket.ItemAmount = GetQuantityCanCraft(new Inventory_FemaleJacket());		  
		  itemList.Add(femaleJacket);		  
		  
		  Inventory_ClothPantsF clothPantsF = new Inventory_ClothPantsF();
          clothPantsF.ItemAmount = GetQuantityCanCraft(new Inventory_ClothPantsF());		  
		  itemList.Add(clothPantsF);

		  Inventory_FemaleDenimPants femaleDenimPants = new Inventory_FemaleDenimPants();
          femaleDenimPants.ItemAmount = GetQuantityCanCraft(new Inventory_FemaleDenimPants());		  
		  itemList.Add(femaleDenimPants);
		  
		  Inventory_LightBootsF lightBootsF = new Inventory_LightBootsF();
          lightBootsF.ItemAmount = GetQuantityCanCraft(new Inventory_LightBootsF());		  
		  itemList.Add(lightBootsF);
		  
		  Inventory_HeavyBootsF heavyBootsF = new Inventory_HeavyBootsF();
          heavyBootsF.ItemAmount = GetQuantityCanCraft(new Inventory_HeavyBootsF());		  
		  itemList.Add(heavyBootsF);		  
		  
		  Inventory_LightHelmetF lightHelmetF = new Inventory_LightHelmetF();
          lightHelmetF.ItemAmount = GetQuantityCanCraft(new Inventory_LightHelmetF());		  
		  itemList.Add(lightHelmetF);
		  
		  Inventory_HeavyHelmetF heavyHelmetF = new Inventory_HeavyHelmetF();
          heavyHelmetF.ItemAmount = GetQuantityCanCraft(new Inventory_HeavyHelmetF());		  
		  itemList.Add(heavyHelmetF);		  
		  
		  Inventory_RadiationJacketF radiationJacketF = new Inventory_RadiationJacketF();
          radiationJacketF.ItemAmount = GetQuantityCanCraft(new Inventory_RadiationJacketF());		  
		  itemList.Add(radiationJacketF);
		  
		  Inventory_ArmorVestF armorVestF = new Inventory_ArmorVestF();
          armorVestF.ItemAmount = GetQuantityCanCraft(new Inventory_ArmorVestF());		  
		  itemList.Add(armorVestF);		  

		  Inventory_HatMaskF hatMaskF = new Inventory_HatMaskF();
          hatMaskF.ItemAmount = GetQuantityCanCraft(new Inventory_HatMaskF());		  
		  itemList.Add(hatMaskF);

		  Inventory_BalaclavaF balaclavaF = new Inventory_BalaclavaF();
          balaclavaF.ItemAmount = GetQuantityCanCraft(new Inventory_BalaclavaF());		  
		  itemList.Add(balaclavaF);		  
		}
		// Reached for every category, matched or not. An unmatched or null category gives an empty
		// list, never null.
		return itemList;
	}
	
	/// <summary>
	/// Returns how many full crafts the player can afford now. That is the smallest held/needed
	/// ratio over all ingredients, using integer division so leftovers are dropped. Example: a
	/// recipe needing 2 string and 3 cloth, with 7 and 6 held, gives 7/2 = 3 and 6/3 = 2, so the
	/// result is 2. It returns 10 in creative mode and 0 for a full-version item in the free game.
	/// It returns -1 when every ingredient slot is named "empty", because the loop never replaces
	/// the starting value.
	/// </summary>
	public static int GetQuantityCanCraft(Inventory_Item _item)
	{
        // Creative mode is checked first, so even full-version items report 10 there.
        if(GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID, "CurrentMode") == "creative")
        {
            return 10;
        }
        
        if(_item.RequiresFullVersion)
        {
	        // Only reached for items flagged RequiresFullVersion. The _Manager object is looked up
	        // each time, so it must exist and be active in the loaded scene whenever such an item
	        // is counted.
	        if(GameObject.Find("_Manager").GetComponent<MainMenuManager>().IS_FREE_GAME)
	        {
	           return 0;
	        }        
        }

		List<Inventory_Item> playerInventory = InventoryItemFunctions.GetInventoryItems(0);
		
		// -1 marks that no ingredient has been seen yet, so the first real ratio always replaces
		// it. It survives to the return only if no slot has a real name.
		int quantityCanCraft = -1;
	
		int i;
		for(i = 0; i < _item.ItemsNeededToCraft.Count; i++)
		{
			// Slots named "empty" are skipped entirely and neither limit nor count toward the
			// result.
			if(_item.ItemsNeededToCraft[i].ItemName != "empty")
			{
				Inventory_Item itemToFind = _item.ItemsNeededToCraft[i];
				
				int quantityTemp;
				
				// A held pestle and mortar is counted as if the player held 1000, so it never
				// becomes the limiting ingredient; one not held counts 0 below. It is not deducted
				// when crafting, see DeductItemRecipeFromInventory.
				if(itemToFind.ItemName == "Pestle and mortar" && InventoryItemFunctions.GetTotalItemAmountInInventory(itemToFind) > 0)
				{
				    // With a recipe amount of 1 this yields 1000; a larger amount lowers it, e.g.
				    // 1000 / 2 = 500.
				    quantityTemp = 1000 / itemToFind.ItemAmount;
				}
				else
				{
				    // Total held across the inventory divided by the per-craft need. The per-craft
				    // ItemAmount must be non-zero because it is the divisor.
				    quantityTemp = InventoryItemFunctions.GetTotalItemAmountInInventory(itemToFind) / itemToFind.ItemAmount;
				}
				// Keeps the minimum, so the scarcest ingredient sets the craft count.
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
        // Creative mode reports success without touching the inventory or the recipe amounts.
        if(GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID, "CurrentMode") == "creative")
        {
            return true;
        }
	
		bool canDeductResources = true;
		int i;
		
		// Removes the ingredients for _item.ItemAmount crafts, one ingredient at a time in recipe
		// order.
		for(i = 0; i < _item.ItemsNeededToCraft.Count; i++)
		{
		    // Scales the per-craft amount in place on the recipe list, so the ingredient object
		    // ends up holding the total to remove; e.g. 2 string for 3 crafts becomes 6. A second
		    // call on the same item instance multiplies the already-scaled amounts again.
		    _item.ItemsNeededToCraft[i].ItemAmount *= _item.ItemAmount;
		
            if(_item.ItemsNeededToCraft[i].DoesDeductWhenCrafted == false)
            {
                // Ingredients flagged not to be deducted are set to 1 and are never removed or
                // checked here, so they do not block the craft. Whether they are held is enforced
                // only by the count from GetQuantityCanCraft.
                _item.ItemsNeededToCraft[i].ItemAmount = 1;
                continue;
            }
            
			// Stops at the first ingredient that cannot be removed and returns false. Ingredients
			// already removed earlier in this loop are not put back. Unlike GetQuantityCanCraft,
			// this loop does not skip slots named "empty".
			if(!InventoryItemFunctions.RemovePlayerInventoryItem(_item.ItemsNeededToCraft[i], -1))
			{
				canDeductResources = false;
				break;
			}
		}
		
		// The inventory display is refreshed on success and failure alike, since removals made
		// before a failure have already changed it.
		UIFunctions.RefreshConstantInventory();		
		
		return canDeductResources;
	}	
	
}
