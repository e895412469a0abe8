/*
 * Manages the three save cells of the single-player menu, stored in PlayerPrefs under SavedGame,
 * GameName and SavedGameDate keys suffixed with the cell index. SelectNewCell moves or clears the
 * highlight. DeleteSelectedCell swaps the selected cell to its confirmation view, and
 * ConfirmDeleteSelectedCell either clears that cell's keys and redraws or restores the normal
 * view. RefreshPanel redraws every cell from storage and hides the create button once all three
 * cells hold a game.
 */
using UnityEngine;

public class StartSinglePlayerWindowPrefab : MonoBehaviour
{
    public Texture2D BlackTransTexture;
    public Texture2D GreyTransTexture;
    public GameObject[] PlayButtons;
    public GameObject CreateButton;
    public GameObject DeleteButton;
    public GameObject[] CellNormalStatesObjects;
    public GameObject[] CellSureStatesObjects;
    /// <summary>
    /// -1 means no selection; otherwise it is a cell index whose SavedGame key is non-empty.
    /// </summary>
    private int selectedCellNum = -1;
    /// <summary>
    /// Once set, later CreateNewGame calls return early, so repeated clicks open the gender panel
    /// only once.
    /// </summary>
    private bool creatingNewGame = false;
    public Texture2D FemaleTexture;
    public Texture2D MaleTexture;
    public Texture2D TransparentTexture;

    private void Start()
    {
        // Start clears any selection before the cells are drawn.
        SelectNewCell(-1);
        RefreshPanel();
    }

    public void SelectNewCell(int _cellNum)
    {
        // Clicking the selected cell again deselects it: the background returns to black, the
        // confirmation closes and the delete button is hidden.
        if (_cellNum == selectedCellNum && _cellNum != -1)
        {
            GameObject.Find("CellBg " + selectedCellNum).GetComponent<GUITexture>().texture = BlackTransTexture;
            CellNormalStatesObjects[selectedCellNum].SetActive(true);
            CellSureStatesObjects[selectedCellNum].SetActive(false);
            selectedCellNum = -1;
            _cellNum = -1;
            DeleteButton.SetActive(false);
        }
        else
        {
            // Any previous selection is cleared first, so at most one cell is highlighted at a
            // time.
            if (selectedCellNum != -1)
            {
                GameObject.Find("CellBg " + selectedCellNum).GetComponent<GUITexture>().texture = BlackTransTexture;
                CellNormalStatesObjects[selectedCellNum].SetActive(true);
                CellSureStatesObjects[selectedCellNum].SetActive(false);
                selectedCellNum = -1;
                DeleteButton.SetActive(false);
            }
            
            // -1 only clears the selection and stops here.
            if (_cellNum == -1)
            {
                DeleteButton.SetActive(false);
                return;
            }

            // An empty cell cannot be selected, so clicking one leaves nothing selected and the
            // delete button hidden.
            if (PlayerPrefs.GetString("SavedGame" + _cellNum) != string.Empty)
            {
                selectedCellNum = _cellNum;
                GameObject.Find("CellBg " + selectedCellNum).GetComponent<GUITexture>().texture = GreyTransTexture;
                DeleteButton.SetActive(true);
            }
        }
    }

    public void CreateNewGame(string _worldName)
    {
        if (creatingNewGame)
        {
            return;
        }
        creatingNewGame = true;

        GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel(string.Empty, string.Empty, "GenderSelectPanel", string.Empty);
    }

    /// <summary>
    /// Indexes the arrays with selectedCellNum, so a cell must be selected; the delete button that
    /// leads here is shown only after a selection.
    /// </summary>
    public void DeleteSelectedCell()
    {
        CellNormalStatesObjects[selectedCellNum].SetActive(false);
        CellSureStatesObjects[selectedCellNum].SetActive(true);
    }

    /// <summary>
    /// Yes clears the cell's save keys, then deselects and redraws. No only returns the cell to its
    /// normal view and keeps the selection.
    /// </summary>
    public void ConfirmDeleteSelectedCell(bool _yesOrNo)
    {
        if (_yesOrNo)
        {
            // The current game ID is cleared whichever game the deleted cell held.
            PlayerPrefs.SetString("CurrentGameID", string.Empty);
            PlayerPrefs.SetString("SavedGame" + selectedCellNum, string.Empty);
            PlayerPrefs.SetString("GameName" + selectedCellNum, string.Empty);
            PlayerPrefs.SetInt("SavedGameDate" + selectedCellNum, 0);
            
            SelectNewCell(-1);
            RefreshPanel();
        }
        else
        {
            CellNormalStatesObjects[selectedCellNum].SetActive(true);
            CellSureStatesObjects[selectedCellNum].SetActive(false);
        }
    }

    private void RefreshPanel()
    {
        int numberOfGames = 0;

        // Cells are fixed at indices 0 to 2 and matched to objects by name suffix, e.g. "GameName
        // 0".
        for (int i = 0; i < 3; i++)
        {
            if (PlayerPrefs.GetString("SavedGame" + i) == string.Empty)
            {
                GameObject.Find("GameName " + i).GetComponent<GUIText>().text = string.Empty;
                GameObject.Find("GameDate " + i).GetComponent<GUIText>().text = string.Empty;
                GameObject.Find("EmptyText " + i).GetComponent<GUIText>().text = "Empty";
                GameObject.Find("CellGender " + i).GetComponent<GUITexture>().texture = TransparentTexture;
                PlayButtons[i].SetActive(false);
            }
            else
            {
                GameObject.Find("GameName " + i).GetComponent<GUIText>().text = PlayerPrefs.GetString("GameName" + i);
                GameObject.Find("GameDate " + i).GetComponent<GUIText>().text = TimeFunctions.GetReadableTimeFromUnixTime(PlayerPrefs.GetInt("SavedGameDate" + i));
                GameObject.Find("EmptyText " + i).GetComponent<GUIText>().text = string.Empty;

                string gameID = PlayerPrefs.GetString("SavedGame" + i);
                Texture2D cellTexture;
                // Any stored gender other than male, including an empty value, shows the female
                // icon.
                if (PlayerPrefs.GetString("CurrentGender " + gameID) == "male")
                {
                    cellTexture = MaleTexture;
                }
                else
                {
                    cellTexture = FemaleTexture;
                }
                GameObject.Find("CellGender " + i).GetComponent<GUITexture>().texture = cellTexture;

                PlayButtons[i].SetActive(true);
                numberOfGames++;
            }

            // Every cell returns to its normal view, which also closes any open confirmation.
            CellNormalStatesObjects[i].SetActive(true);
            CellSureStatesObjects[i].SetActive(false);
        }

        // Create is offered while fewer than three cells are filled.
        if (numberOfGames < 3)
        {
            CreateButton.SetActive(true);
        }
        else
        {
            CreateButton.SetActive(false);
        }
    }
}
