/*
 * Puts on and takes off clothing through the bag and the equip window. The tests check the six
 * equip slots, the ClothesHolder children shown on the body and the Player's summed bonuses. Dress
 * writes the worn pieces before Play. Wearing swaps a piece into its slot and returns the old one
 * to the bag. A vest is refused over a torso that forbids it, a torso is refused under a vest, and
 * Take off fails when the bag has no empty slot.
 */
using UnityEngine;
using Xunit;

/// <summary>U-J11 and W-J24 wear clothing from the bag; U-J12 see a worn piece and take it off.</summary>
public class BagWearTests : BagTest
{
	static Player Player { get { return GameObject.Find("_PlayerManager").GetComponent<Player>(); } }

	static string Worn(int slot)
	{
		return InventoryItemFunctions.GetEquipItems()[slot].ItemName;
	}

	/// <summary>A saved male player's game wearing the given pieces (head, torso, pants, shoes, mask, vest).</summary>
	void Dress(params Inventory_Item[] worn)
	{
		PlayerPrefs.SetString("CurrentGender " + Id, "male");
		// Slot 1 is the torso and slot 5 the vest, as the Worn checks below read them.
		PlayerPrefs.SetString("PlayerEquipInventory " + Id, Slots(6, worn));
	}

	[Fact]
	public void WearingPutsThePieceOnTheOldOneBackInTheBagAndSumsTheBonuses()
	{
		Dress();
		Play(new Inventory_MaleShirt1(), new Inventory_MaleJacket(), new Inventory_ArmorVestM());
		PressButton("Inventory");
		Cell(0);
		// The shirt alone gives armor 2, temperature 10, stamina 5 and radiation 0.
		Use("Wear");
		Assert.Equal("Male shirt", Worn(1));
		Assert.Equal("empty 1", Slot(0));
		Assert.NotNull(GameObject.Find("ClothesHolder/Male shirt"));
		Assert.Equal(new[] { 2, 10, 5, 0 }, new[] { Player.ArmorBonus, Player.TempBonus, Player.StaminaBonus, Player.RadiationBonus });
		Assert.Equal("Crafting", Windows.RightPanelString);

		// The jacket replaces the shirt in slot 1. The shirt returns to bag slot 0, which wearing
		// it had emptied.
		Cell(1);
		Use("Wear");
		Assert.Equal("Male jacket", Worn(1));
		Assert.Equal("Male shirt 1", Slot(0));
		Assert.Equal("empty 1", Slot(1));
		Assert.Null(GameObject.Find("ClothesHolder/Male shirt"));
		Assert.NotNull(GameObject.Find("ClothesHolder/Male jacket"));

		// Adding the vest in slot 5 over the jacket gives armor 30 and temperature 30; the shirt's
		// stamina 5 went with the shirt.
		Cell(2);
		Use("Wear");
		Assert.Equal("Male armor vest", Worn(5));
		Assert.Equal(new[] { 30, 30, 0, 0 }, new[] { Player.ArmorBonus, Player.TempBonus, Player.StaminaBonus, Player.RadiationBonus });
	}

	[Fact]
	public void AVestNeedsATorsoThatAllowsIt()
	{
		// The radiation jacket is worn on the torso and gives radiation 50.
		Dress(new Inventory_Empty(), new Inventory_RadiationJacketM());
		Play(new Inventory_FemaleJacket(), new Inventory_ArmorVestM(), new Inventory_MaleShirt1(), new Inventory_RadiationJacketM());
		Assert.Equal(50, Player.RadiationBonus);
		PressButton("Inventory");
		// The vest is refused over the radiation jacket and stays in bag slot 1. The shirt in cell
		// 2 then replaces the jacket, after which the vest goes on.
		Cell(1);
		Use("Wear");
		Assert.Equal("You can't wear this with your current torso slot.", LastChat());
		Assert.Equal("empty", Worn(5));
		Assert.Equal("Male armor vest 1", Slot(1));

		Cell(2);
		Use("Wear");
		Cell(1);
		Use("Wear");
		Assert.Equal("Male armor vest", Worn(5));
		// With the vest on, the bag's other radiation jacket in cell 3 is refused and the shirt
		// stays.
		Cell(3);
		Use("Wear");
		Assert.Equal("Remove your vest before wearing this.", LastChat());
		Assert.Equal("Male shirt", Worn(1));
		Assert.Equal("Male radiation jacket 1", Slot(3));
	}

	[Fact]
	public void AWornPieceShowsItsDetailsAndComesOffUnlessTheBagIsFull()
	{
		Dress(new Inventory_LightHelmetM(), new Inventory_MaleShirt1());
		Play(Of(new Inventory_WoodLogs(), 5));
		// The helmet replaces the Hair object. Its armor 10 plus the shirt's 2 makes 12.
		Assert.NotNull(GameObject.Find("ClothesHolder/Male light helmet"));
		Assert.Null(GameObject.Find("Hair"));
		Assert.Equal(12, Player.ArmorBonus);
		PressButton("Inventory");
		ClickOn("Button_Equip_Window");
		Assert.Equal("Equip", Windows.WindowString);
		// The empty shoes slot opens no details, and the window stays on Equip.
		ClickOn("EquipCell 3");
		Assert.Equal("Equip", Windows.WindowString);

		ClickOn("EquipCell 1");
		Assert.Equal("ItemDetails Equip", Windows.LeftPanelString);
		Assert.Equal("Male shirt", Shows("NameText"));
		Assert.Equal("Armor bonus: 2%", Shows("ArmorBonus"));
		Assert.Equal("Radiation bonus: 0%", Shows("RadiationBonus"));
		// The shirt returns to the bag's first empty slot, 1, since the logs are in 0. Armor drops
		// to the helmet's 10.
		ClickOn("TakeOffButton");
		Assert.Equal("empty", Worn(1));
		Assert.Equal("Male shirt 1", Slot(1));
		Assert.Null(GameObject.Find("ClothesHolder/Male shirt"));
		Assert.Equal(10, Player.ArmorBonus);
		Assert.Equal("Equip", Windows.WindowString);

		// The bag is filled with 16 stones straight in GameMemory. Taking off the helmet is then
		// refused.
		GameMemory.Set(Id, "PlayerInventory", Full(new Inventory_Stone()));
		ClickOn("EquipCell 0");
		ClickOn("TakeOffButton");
		Assert.Equal("Male light helmet", Worn(0));
		Assert.Equal("You have no empty slots in inventory to take this item.", LastChat());
		Assert.Equal("Equip", Windows.WindowString);
	}
}
