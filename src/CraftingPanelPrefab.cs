/*
 * Chooses which part of the crafting panel is visible from values saved per game. A
 * CraftingFinishTime of 0 means no craft is active, so the saved craft/equip choice picks a
 * selection panel, with "craft" used when nothing is saved. A value of -1 (finished, not yet
 * taken) or a positive finish time shows the progress panel instead. The progress panel calls
 * StopCraftingProgress after its item is taken.
 */
using UnityEngine;

public class CraftingPanelPrefab : MonoBehaviour {

	public GameObject CraftProgressObject;
	public GameObject CraftSelectionObject;
	public GameObject EquipSelectionObject;
	public string CraftingOrEquipPanelSelected = "craft";
	
	private void Start () {
		int craftFinishTime = GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID,"CraftingFinishTime");

		if(craftFinishTime == 0)
		{
			if(GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID, "CraftOrEquipPanel") == string.Empty)
			{
				GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "CraftOrEquipPanel", "craft");
			}
			OpenCraftingOrEquipPanel(GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID, "CraftOrEquipPanel"));
		}
		else if(craftFinishTime == -1 || craftFinishTime > 0)
		{
			CraftProgressObject.SetActive(true);
		}
		
	}

	public void StartCraftingProgress()
	{
		CraftProgressObject.SetActive(true);
		CraftProgressObject.GetComponent<CraftingProgressPrefab>().Restart();
		CraftSelectionObject.SetActive(false);
	}
	
	public void StopCraftingProgress()
	{
		CraftProgressObject.SetActive(false);
		CraftSelectionObject.SetActive(true);
	}

	public void OpenCraftingOrEquipPanel(string craftOrEquip)
	{
		CraftingOrEquipPanelSelected = craftOrEquip;
		// Any other string updates the field only; neither the saved choice nor the visible
		// objects change.
		if(craftOrEquip == "craft")
		{
			GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "CraftOrEquipPanel", "craft");
			CraftSelectionObject.SetActive(true);
			EquipSelectionObject.SetActive(false);
		}
		else if(craftOrEquip == "equip")
		{
			GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "CraftOrEquipPanel", "equip");
			CraftSelectionObject.SetActive(false);
			EquipSelectionObject.SetActive(true);
		}
	}
}
