/*
 * Sets the main image to the sprite of the current level. It checks again every 0.2 seconds while
 * running, so the image follows changes to the task, the chosen level or the unlocks.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelUIChose : MonoBehaviour 
{

    public Image TheMainImage;
    public Sprite Level1;
    public Sprite Level2;
    public Sprite Level3;
    public Sprite Level4;
    public Sprite Level5;

    void OnEnable()
    {
        InvokeRepeating("Check", 0.0f, 0.20f);
    }
    public void Check()
    {
        // Task 5 forces the third sprite ahead of any chosen or unlocked level.
        if (StateManager.instanRef.TASK == 5)
        {
            TheMainImage.sprite = Level3;
        }
        else if (StateManager.instanRef.DidChoseLevel == true)
        {
            if (StateManager.instanRef.TheChoseLevel == 1)
            {
                TheMainImage.sprite = Level1;
            }
            if (StateManager.instanRef.TheChoseLevel == 2)
            {
                TheMainImage.sprite = Level2;
            }
            if (StateManager.instanRef.TheChoseLevel == 3)
            {
                TheMainImage.sprite = Level3;
            }
            if (StateManager.instanRef.TheChoseLevel == 4)
            {
                TheMainImage.sprite = Level4;
            }
            if (StateManager.instanRef.TheChoseLevel == 5)
            {
                TheMainImage.sprite = Level5;
            }

        }

        else if (StateManager.instanRef.MummyLocked == false)
        {
            TheMainImage.sprite = Level5;
        
        }
        else if (StateManager.instanRef.EgyptLocked == false)
        {
            TheMainImage.sprite = Level4;

        }
        else if (StateManager.instanRef.WaterLocked == false)
        {
            TheMainImage.sprite = Level3;
        }
        else if (StateManager.instanRef.OldDamasLocked == false)
        {
            TheMainImage.sprite = Level2;
        }
        else 
        {
            TheMainImage.sprite = Level1;
        }
    }
}
