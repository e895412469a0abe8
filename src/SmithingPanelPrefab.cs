/*
 * Chooses between the smithing selection view and the progress view from the stored
 * SmithingFinishTime. 0 means nothing is being smithed, and -1 or a positive value means an item
 * is in progress or ready to take.
 */
using UnityEngine;

public class SmithingPanelPrefab : MonoBehaviour
{
    public GameObject SmithProgressObject;
    public GameObject SmithSelectionObject;

    void Start()
    {
        int finishTime = GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, "SmithingFinishTime");
        
        //if 0, player hasnt started yet
        if (finishTime == 0)
        {
            SmithSelectionObject.SetActive(true);
        }
        //typical progress bar
        else if (finishTime == -1 || finishTime > 0)
        {            
            this.SmithProgressObject.SetActive(true);
        }
    }
    
    public void StartSmithingProgress()
    {
        // The progress view is activated before Restart, so it is live when Restart reloads the
        // stored item and checks whether it has already finished.
        this.SmithProgressObject.SetActive(true);

        this.SmithProgressObject.GetComponent<SmithingProgressPrefab>().Restart();
        this.SmithSelectionObject.SetActive(false);
    }

    public void StopSmithingProgress()
    {        
        this.SmithProgressObject.SetActive(false);
        this.SmithSelectionObject.SetActive(true);
    }
}
