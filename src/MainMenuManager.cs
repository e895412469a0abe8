/*
 * Tracks which named UI screens are open in four slots (a full window, a left and a right panel,
 * and an overlap window on top) and creates or destroys their prefab instances as callers toggle
 * them by name through ToggleWindowPanel. Each slot pairs a name string, empty when closed, with
 * the GameObject it instantiated, and GetPrefabFromName maps a name to a prefab. A flat list
 * records visited screens as window/left/right triples, so that the name "Back" can restore the
 * previous triple. After each toggle, the same method pauses or resumes input, cursor lock, HUD
 * bars and the menu slider, depending on whether anything stays open.
 */
using UnityEngine;
using System.Collections.Generic;

public class MainMenuManager : MonoBehaviour {
	
	/// <summary>
	/// Prefabs assigned in the Inspector; GetPrefabFromName returns each one for a screen name, and
	/// a null prefab means that name opens nothing.
	/// </summary>
	public GameObject LanguagePanelPrefab;
	public GameObject InventoryPanelPrefab;
	public GameObject ItemInventoryPanelPrefab;
	public GameObject EquipPanelPrefab;
	public GameObject ConfigWindowPrefab;
	public GameObject ShopWindowPrefab;
	public GameObject StatsWindowPrefab;
	public GameObject ItemDetailsPrefabLeft;
	public GameObject ItemDetailsPrefabRight;
	public GameObject ItemInventoryItemDetailsPrefab;
	public GameObject CraftingItemDetailsPrefab;
	public GameObject EquipItemDetailsPrefab;
	public GameObject SmithingItemDetailsPrefab;
	public GameObject BrewingItemDetailsPrefab;
	public GameObject ConfirmDropItemPrefab;
	public GameObject TaskWindowPrefab;
	public GameObject ConfirmGameExitPrefab;
	public GameObject CraftingPanelPrefab;
	public GameObject SmithingPanelPrefab;
	public GameObject BrewingPanelPrefab;
	public GameObject InGameMainMenuPrefab;
	public GameObject InGameMainMenuFreePrefab;
	public GameObject StartSinglePlayerPrefab;
	public GameObject CreateNewSinglePlayerPrefab;
	public GameObject GenderSelectPanel;
	public GameObject ContactPrefab;
	public GameObject DeathScreenPrefab;
	public GameObject UpdatesScreenPrefab;
	
	/// <summary>
	/// Live instances of the open screens; each is created or destroyed together with the matching
	/// name string below, so each pair describes one slot.
	/// </summary>
	public GameObject LeftPanelObject;
	public GameObject RightPanelObject;
	public GameObject WindowObject;
	public GameObject OverlapWindowObject;
	
	public Texture2D configIconTexture;
	public Texture2D backIconTexture;
	
	/// <summary>
	/// Name of what each slot shows, or empty when the slot is closed; ToggleWindowPanel compares
	/// these with the requested names to choose between opening, replacing and closing.
	/// </summary>
	public string LeftPanelString = string.Empty;
	public string RightPanelString = string.Empty;
	public string WindowString = string.Empty;
	public string OverlapWindowString = string.Empty;
	
	public string selectedInventoryItemCellName = string.Empty;
	
	float _timeLast;
	
	public string CURRENT_GAME_ID = string.Empty;
	
	/// <summary>
	/// Flat history of screens, three entries per step in the order window, left panel, right
	/// panel; Back drops the current step and reads the last three entries.
	/// </summary>
	List<string> breadcrumbsLastWindowPanels;
	
	/// <summary>
	/// True while the window or either side panel is open; an overlap window alone does not set it.
	/// </summary>
	public bool anyWindowOpen = false;
	
	public GameObject AndroidController;
	public GameObject CrosshairObject;
	public GameObject PcController;

	public bool IS_FREE_GAME = false;
	public bool IS_MULTIPLAYER_GAME = false;
	
	public bool IS_ADMIN = false;
	
	void Awake () {
		// Seeding one all-empty triple gives Back a base step to return to, which closes
		// everything, and keeps the Count - 3 index from going negative.
		breadcrumbsLastWindowPanels = new List<string>();
		
		breadcrumbsLastWindowPanels.Add(string.Empty);
		breadcrumbsLastWindowPanels.Add(string.Empty);
		breadcrumbsLastWindowPanels.Add(string.Empty);
		
		// In scenes with an index above 1, a selected Longbow or Composite bow shows the
		// crosshair, and the cursor is locked on every platform except Android and iPhone.
		if (Application.loadedLevel > 1) {
			if(InventoryItemFunctions.GetSelectedConstantInventoryItem().ItemName == "Longbow" ||
			   InventoryItemFunctions.GetSelectedConstantInventoryItem().ItemName == "Composite bow"){
				CrosshairObject.SetActive(true);
			}
			
			if(Application.platform != RuntimePlatform.Android && Application.platform != RuntimePlatform.IPhonePlayer){
				Screen.lockCursor = true;
			}
		}
		
		
	
    }
	
	void Start () {
		
		// Both PlayerPrefs flags count as set only when the stored string is exactly "1"; a
		// missing key reads as an empty string and leaves the flag false.
		if(PlayerPrefs.GetString("AppIsAdmin")=="1"){
			IS_ADMIN = true;
		} else {
			IS_ADMIN = false;
		}
		
		if(PlayerPrefs.GetString("AppIsFree")=="1"){
			IS_FREE_GAME = true;
		} else {
			IS_FREE_GAME = false;
		}
		
		// Multiplayer state is read from the stored game keyed by CurrentGame.instance's id, not
		// from this component's CURRENT_GAME_ID field; any nonzero value means multiplayer.
		if(GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID,"PlayingMultiplayer")==0){
			IS_MULTIPLAYER_GAME = false;
		} else {
			IS_MULTIPLAYER_GAME = true;
		}
		

    }
	
	/// <summary>
	/// A non-empty window name other than Back closes both panels and the overlap, then opens,
	/// replaces or closes the window. Otherwise, non-empty panel names close the window and open or
	/// replace their panel. The overlap name is applied afterwards in every case. Requesting a
	/// panel that is already shown keeps it open, while requesting the open window or overlap again
	/// closes it.
	/// </summary>
	public void ToggleWindowPanel (string _leftPanelString, string _rightPanelString, string _windowString, string _overlapWindowString) {
		
		if(_windowString == "Back"){
			// Back with nothing open has no step to undo, so a nested call opens the exit
			// confirmation in scene indices below 2 and the in-game menu otherwise.
			if(LeftPanelString == string.Empty && RightPanelString == string.Empty && OverlapWindowString == string.Empty && WindowString == string.Empty){
				if(Application.loadedLevel < 2){
					ToggleWindowPanel(string.Empty,string.Empty,"ConfirmWindowExit",string.Empty);
				} else {
					ToggleWindowPanel(string.Empty,string.Empty,"GameMainMenu",string.Empty);
				}
				return;
			}
			// The death screen cannot be dismissed with Back.
			if(WindowString == "Death"){
				return;
			}
			
			// Drops the current step's triple so the one before it is read. With the seeded triple
			// plus one step (6 entries), three are removed and the empty base is restored, which
			// closes all screens; at Count 3 nothing is removed and the base is read again.
			if(breadcrumbsLastWindowPanels.Count > 3){
				breadcrumbsLastWindowPanels.RemoveAt(breadcrumbsLastWindowPanels.Count-1);
				breadcrumbsLastWindowPanels.RemoveAt(breadcrumbsLastWindowPanels.Count-1);
				breadcrumbsLastWindowPanels.RemoveAt(breadcrumbsLastWindowPanels.Count-1);
			}
			_windowString = breadcrumbsLastWindowPanels[breadcrumbsLastWindowPanels.Count - 3];
			_leftPanelString = breadcrumbsLastWindowPanels[breadcrumbsLastWindowPanels.Count - 2];
			_rightPanelString = breadcrumbsLastWindowPanels[breadcrumbsLastWindowPanels.Count - 1];
			
			// Slots whose content differs from the restored step are closed here; matching side
			// panels are kept, so the nested call leaves them open instead of rebuilding them.
			if(LeftPanelString != string.Empty && LeftPanelString != _leftPanelString){
				Destroy(LeftPanelObject);
				LeftPanelString = string.Empty;
			}
			if(RightPanelString != string.Empty && RightPanelString != _rightPanelString){
				Destroy(RightPanelObject);
				RightPanelString = string.Empty;
			}
			if(WindowString != string.Empty && WindowString != _windowString){
				Destroy(WindowObject);
				WindowString = string.Empty;
			}
			// Any overlap window is closed on Back, whatever the restored step holds.
			if(OverlapWindowString != string.Empty){
				Destroy(OverlapWindowObject);
				OverlapWindowString = string.Empty;
			}
			
			// Going back while Inventory stays on the left clears the current game's stored
			// item-details selection.
			if(LeftPanelString == "Inventory" && _leftPanelString == "Inventory") {
				GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID,"CurrentSelectedItemDetails",string.Empty);
				GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID,"CurrentSelectedItemDetailsCellNum",-1);
			}
			
			// Reopens the restored step with no overlap. This call then continues below with
			// _windowString and the panel names set to the restored step, so AddBreadcrumbs finds
			// that step already on top and adds nothing, the caller's overlap name is still
			// applied, and the open/closed state block runs a second time.
			ToggleWindowPanel(_leftPanelString, _rightPanelString, _windowString, string.Empty);
		} else if(_windowString != string.Empty){
			// A repeated request for the death screen is ignored rather than toggling it closed.
			if(WindowString == "Death" && _windowString == "Death"){
				return;
			}
			
			if(LeftPanelString != string.Empty){
				LeftPanelString = string.Empty;
				Destroy(LeftPanelObject);
			}
			
			if(RightPanelString != string.Empty){
				RightPanelString = string.Empty;
				Destroy(RightPanelObject);
			}
			
			if(OverlapWindowString != string.Empty){
				OverlapWindowString = string.Empty;
				Destroy(OverlapWindowObject);
			}
			
		
			// Opening into an empty window slot; a name with no prefab leaves the slot empty.
			if(WindowString == string.Empty){
				GameObject tempWindowPanel = (GetPrefabFromName(_windowString));
					
				if(tempWindowPanel != null){
					WindowString = _windowString;
					if(WindowObject != null){
						Destroy(WindowObject);
						WindowObject = null;
					}
					WindowObject = ((GameObject)Instantiate(tempWindowPanel, new Vector3 (0f, 0f, 60.884f), Quaternion.identity));
				}
				
			} else if (WindowString == _windowString){
				// Requesting the window that is already shown closes it.
				WindowString = string.Empty;
				Destroy(WindowObject);
			} else if (WindowString != string.Empty){
				// A different window replaces the current one; if the new name has no prefab, the
				// slot ends up closed.
				WindowString = string.Empty;
				Destroy(WindowObject);
				
				GameObject tempWindowPanel = (GetPrefabFromName(_windowString));
					
				if(tempWindowPanel != null){
					WindowString = _windowString;
					if(WindowObject != null){
						Destroy(WindowObject);
						WindowObject = null;
					}
					WindowObject = ((GameObject)Instantiate(tempWindowPanel, new Vector3 (0f, 0f, 60.884f), Quaternion.identity));
				}
			}
			
		} else {
			// Opening either side panel first closes the full window, because the window and the
			// panels are never left open together.
			if(_leftPanelString != string.Empty){

				if(WindowString != string.Empty){
					WindowString = string.Empty;
					Destroy(WindowObject);
				}
			
				if(LeftPanelString == string.Empty){
					
					GameObject tempLeftPanel = (GetPrefabFromName(_leftPanelString));
					
					if(tempLeftPanel != null){
						LeftPanelString = _leftPanelString;
						if(LeftPanelObject != null){
							Destroy(LeftPanelObject);
							LeftPanelObject = null;
						}
						// The first-open left position differs slightly from the swap position below.
						LeftPanelObject = ((GameObject)Instantiate(tempLeftPanel, new Vector3 (0.244f, 0.421f, 60.884f), Quaternion.identity));
					}
				} else if (LeftPanelString != string.Empty && LeftPanelString != _leftPanelString){
					// A different left panel replaces the current one; the same name matches
					// neither branch, so the panel stays as it is.
					LeftPanelString = string.Empty;
					Destroy(LeftPanelObject);
					GameObject tempLeftPanel = (GetPrefabFromName(_leftPanelString));
					
					if(tempLeftPanel != null){
						LeftPanelString = _leftPanelString;
						if(LeftPanelObject != null){
							Destroy(LeftPanelObject);
							LeftPanelObject = null;
						}
						LeftPanelObject = ((GameObject)Instantiate(tempLeftPanel, new Vector3 (0.252f, 0.444f, 60.884f), Quaternion.identity));
					}
				}
			}
			
			if(_rightPanelString != string.Empty){

				if(WindowString != string.Empty){
					WindowString = string.Empty;
					Destroy(WindowObject);
				}

				if(RightPanelString == string.Empty){
					GameObject tempRightPanel = (GetPrefabFromName(_rightPanelString));
					
					if(tempRightPanel != null){
						RightPanelString = _rightPanelString;
						if(RightPanelObject != null){
							Destroy(RightPanelObject);
							RightPanelObject = null;
						}
						// Unlike the left slot, the right panel uses one position for both a first
						// open and a replacement.
						RightPanelObject = ((GameObject)Instantiate(tempRightPanel, new Vector3 (0.753f, 0.444f, 60.884f), Quaternion.identity));
					}
				} else if (RightPanelString != string.Empty && RightPanelString != _rightPanelString){
					RightPanelString = string.Empty;
					Destroy(RightPanelObject);
					
					GameObject tempRightPanel = (GetPrefabFromName(_rightPanelString));
					
					if(tempRightPanel != null){
						RightPanelString = _rightPanelString;
						if(RightPanelObject != null){
							Destroy(RightPanelObject);
							RightPanelObject = null;
						}
						RightPanelObject = ((GameObject)Instantiate(tempRightPanel, new Vector3 (0.753f, 0.444f, 60.884f), Quaternion.identity));
					}
				}
			}
			
		}
		
		// The overlap slot is toggled after the others and on its own terms: an empty request
		// leaves it alone, the same name closes it and a different name replaces it.
		if(_overlapWindowString != string.Empty){
			if(OverlapWindowString == string.Empty){
				GameObject tempWindowPanel = (GetPrefabFromName(_overlapWindowString));
					
				if(tempWindowPanel != null){
					OverlapWindowString = _overlapWindowString;
					if(OverlapWindowObject != null){
						Destroy(OverlapWindowObject);
						OverlapWindowObject = null;
					}
					OverlapWindowObject = ((GameObject)Instantiate(tempWindowPanel, new Vector3 (0f, 0f, 60.884f), Quaternion.identity));
				}
				
			} else if (OverlapWindowString == _overlapWindowString){
				OverlapWindowString = string.Empty;
				Destroy(OverlapWindowObject);
			} else if (OverlapWindowString != string.Empty){
				OverlapWindowString = string.Empty;
				Destroy(OverlapWindowObject);
				
				GameObject tempWindowPanel = (GetPrefabFromName(_overlapWindowString));
					
				if(tempWindowPanel != null){
					OverlapWindowString = _overlapWindowString;
					if(OverlapWindowObject != null){
						Destroy(OverlapWindowObject);
						OverlapWindowObject = null;
					}
					OverlapWindowObject = ((GameObject)Instantiate(tempWindowPanel, new Vector3 (0f, 0f, 60.884f), Quaternion.identity));
				}
			}
		}
		
		// Records the requested names, not what actually opened, as a history step, so a name
		// without a prefab is still stored.
		AddBreadcrumbs(_windowString,_leftPanelString,_rightPanelString);
		
		// With anything open, this block pauses input in scenes above index 1, hides a held world
		// map in scenes above 2, closes the menu slider in scene 1, frees the cursor on non-mobile
		// platforms and turns the config button into Back.
		if (WindowString != string.Empty || LeftPanelString != string.Empty || RightPanelString != string.Empty){
			anyWindowOpen = true;
			
			if(Application.loadedLevel > 1){
				GameController.instance.pausedInput = true;
			}
			
			if(Application.loadedLevel > 2){
				if(InventoryItemFunctions.GetSelectedConstantInventoryItem().ItemName == "World map"){
					
					GameObject.Find("_Controllers").GetComponent<WeaponController>().WorldMapObject.SetActive(false);
					GameObject.Find("_Controllers").GetComponent<WeaponController>().WorldMapPaperObject.SetActive(false);
				}
			}
			
			if(Application.loadedLevel == 1){
				GameObject.Find("MainMenus").GetComponent<MainMenuSlider>().SlideClose();
			} else {
				
			}
			
			if(Application.platform != RuntimePlatform.Android && Application.platform != RuntimePlatform.IPhonePlayer){
				Screen.lockCursor = false;
			}
			
			// This branch already excludes Death, so the test below always shows the top bar.
			if(WindowString != "Death"){
				GameObject.Find("ConfigBackIcon").GetComponent<GUITexture>().texture = backIconTexture;
				GameObject.Find("Button_Config_Window").GetComponent<ButtonActionToggleWindowPanel>().window = "Back";
				
				if(WindowString == "Death"){
					GameObject.Find("TopBarPanel").GetComponent<TopPanelEffect>().ToggleVisible(false);
				} else {
					GameObject.Find("TopBarPanel").GetComponent<TopPanelEffect>().ToggleVisible(true);
				}
				
				// In scenes above index 1, the HUD bars, enemy stats, on-screen controller and
				// crosshair are hidden while a screen is open; ControlPanel is touched only if it
				// exists.
				if(Application.loadedLevel > 1){
					GameController.instance.TogglePausedInput(true);
					
					GameObject.Find("BottomBar").GetComponent<TopPanelEffect>().ToggleVisible(false);
					GameObject.Find("TopStatBar").GetComponent<TopPanelEffect>().ToggleVisible(false);
					
					GameObject.Find("EnemyStatUI").GetComponent<TopPanelEnemyEffect>().ToggleVisible(false);
					
					if(GameObject.Find("ControlPanel") != null){
						GameObject.Find("ControlPanel").GetComponent<TopPanelEffect>().ToggleVisible(false);
					}
					
					AndroidController.SetActive(false);
					CrosshairObject.SetActive(false);
				}
			}
		} else {
			// With nothing open, the settings above are reversed: input, the bow crosshair, the
			// controllers and cursor lock come back in scenes above 1, and the top button returns
			// to the Config action.
			anyWindowOpen = false;
			
			if(Application.loadedLevel == 1){
				GameObject.Find("MainMenus").GetComponent<MainMenuSlider>().SlideOpen();
			} else if(Application.loadedLevel > 1){
				
				if(Application.loadedLevel > 2){
					if(InventoryItemFunctions.GetSelectedConstantInventoryItem().ItemName == "World map"){
						
						GameObject.Find("_Controllers").GetComponent<WeaponController>().WorldMapObject.SetActive(true);
						GameObject.Find("_Controllers").GetComponent<WeaponController>().WorldMapPaperObject.SetActive(true);
					}
				}
				
				GameController.instance.pausedInput = false;
				
				if(InventoryItemFunctions.GetSelectedConstantInventoryItem().ItemName == "Longbow" ||
				   InventoryItemFunctions.GetSelectedConstantInventoryItem().ItemName == "Composite bow"){
					CrosshairObject.SetActive(true);
				}
				
				GameController.instance.TogglePausedInput(false);
				
				// Touch platforms get the on-screen controller; other platforms get the PC
				// controller and a locked cursor.
				if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer){
					AndroidController.SetActive(true);
				} else {
					PcController.SetActive(true);
					Screen.lockCursor = true;
				}
				
				// Unlike in the open branch, these objects are looked up with a null check, so a
				// missing one is skipped.
				if(GameObject.Find("EnemyStatUI") != null){
					GameObject.Find("EnemyStatUI").GetComponent<TopPanelEnemyEffect>().ToggleVisible(false);
				}
				if(GameObject.Find("BottomBar") != null){
					GameObject.Find("BottomBar").GetComponent<TopPanelEffect>().ToggleVisible(true);
				}
			}
			if(GameObject.Find("ConfigBackIcon") != null){
				GameObject.Find("ConfigBackIcon").GetComponent<GUITexture>().texture = configIconTexture;
			}
			if(GameObject.Find("Button_Config_Window") != null){
				GameObject.Find("Button_Config_Window").GetComponent<ButtonActionToggleWindowPanel>().window = "Config";
			}
			if(GameObject.Find("TopBarPanel") != null){
				GameObject.Find("TopBarPanel").GetComponent<TopPanelEffect>().ToggleVisible(false);
			}
			
			if(GameObject.Find("TopStatBar") != null){
				GameObject.Find("TopStatBar").GetComponent<TopPanelEffect>().ToggleVisible(true);
			}
			
			// The control panel is shown again only on Android, not on iPhone.
			if(GameObject.Find("ControlPanel") != null && Application.platform == RuntimePlatform.Android){
				GameObject.Find("ControlPanel").GetComponent<TopPanelEffect>().ToggleVisible(true);
			}
		}
	}

	
	/// <summary>
	/// Maps a screen name to its prefab by exact match. A name whose first space-separated word is
	/// ItemDetails must carry a second word, which selects the details variant, and an unknown
	/// second word returns null. Unmatched names also return null, which callers treat as nothing
	/// to open.
	/// </summary>
	GameObject GetPrefabFromName (string _name) {
		
		if(_name == "Config"){
			return ConfigWindowPrefab;
		} else if (_name == "Language"){
			return LanguagePanelPrefab;
		} else if (_name == "Shop"){
			return ShopWindowPrefab;
		} else if (_name == "Stats"){
			return StatsWindowPrefab;
		} else if (_name == "Inventory"){
			return InventoryPanelPrefab;
		} else if (_name == "ItemInventory"){
			return ItemInventoryPanelPrefab;
		} else if (_name == "Equip"){
			return EquipPanelPrefab;
		} else if (_name.Split(' ')[0] == "ItemDetails"){
			if(_name.Split(' ')[1] == "InventoryLeft"){
				return ItemDetailsPrefabLeft;
			} else if(_name.Split(' ')[1] == "InventoryRight"){
				return ItemDetailsPrefabRight;
			} else if(_name.Split(' ')[1] == "Craft"){
				return CraftingItemDetailsPrefab;
			} else if(_name.Split(' ')[1] == "Equip"){
				return EquipItemDetailsPrefab;
			} else if(_name.Split(' ')[1] == "Smith"){
				return SmithingItemDetailsPrefab;
			} else if(_name.Split(' ')[1] == "Brew"){
				return BrewingItemDetailsPrefab;
			} else if(_name.Split(' ')[1] == "InventoryLoot"){
				return ItemInventoryItemDetailsPrefab;
			}
			
			return null;
		} else if (_name == "Task"){
			return TaskWindowPrefab;
		} else if (_name == "ConfirmDropItem"){
			return ConfirmDropItemPrefab;
		} else if (_name == "Crafting"){
			return CraftingPanelPrefab;
		} else if (_name == "Smithing"){
			return SmithingPanelPrefab;
		} else if (_name == "Brewing"){
			return BrewingPanelPrefab;
		} else if (_name == "StartSinglePlayer"){
			return StartSinglePlayerPrefab;
		} else if (_name == "GenderSelectPanel"){
			return GenderSelectPanel;
		} else if (_name == "CreateNewSinglePlayer"){
			return CreateNewSinglePlayerPrefab;
		} else if (_name == "ConfirmWindowExit"){
			return ConfirmGameExitPrefab;
		} else if (_name == "GameMainMenu"){
			// The non-free flag picks the prefab named Free.
			if (IS_FREE_GAME == false){
				return InGameMainMenuFreePrefab;
			} else {
				return InGameMainMenuPrefab;
			}
		} else if (_name == "Contact"){
			return ContactPrefab;
		} else if (_name == "Death"){
			return DeathScreenPrefab;
		} else if (_name == "Updates"){
			return UpdatesScreenPrefab;
		}
		
		return null;
	}
	
	/// <summary>
	/// Pushes a window/left/right triple unless the top step already has the same left and right
	/// panels, or the top step's left panel is "ItemDetails Craft". The window name is not
	/// compared, so a window opened over the empty base, such as ("Config", "", ""), is not
	/// recorded.
	/// </summary>
	void AddBreadcrumbs(string _windowString, string _leftPanelString, string _rightPanelString){
		
		if(_windowString == "Back"){
			return;
		}
		
		// Back removes entries only when Count is above 3, so the seeded triple always remains and
		// Count - 2 and Count - 1 are valid indices.
		int breadcrumbsLastWindowNum = breadcrumbsLastWindowPanels.Count;
		
		if(breadcrumbsLastWindowPanels[breadcrumbsLastWindowNum - 1] == _rightPanelString && breadcrumbsLastWindowPanels[breadcrumbsLastWindowNum - 2] == _leftPanelString){
			return;
		}
		
		if(breadcrumbsLastWindowPanels[breadcrumbsLastWindowNum - 2] == "ItemDetails Craft"){
			return;
		}
		
		breadcrumbsLastWindowPanels.Add(_windowString);
		breadcrumbsLastWindowPanels.Add(_leftPanelString);
		breadcrumbsLastWindowPanels.Add(_rightPanelString);
		
		
	}
}
