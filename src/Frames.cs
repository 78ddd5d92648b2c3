/*
 * Sizes and places a UI Text as fractions of the screen, both at Start and again every frame so it
 * follows resolution changes, and fills it with a score string from StateManager. StateManager's
 * PlaySceneHowManyFontSizeWin flag is consumed here: it sets the Animator's Start bool once and is
 * cleared, and AnimationStop resets that bool.
 */
using UnityEngine;
using UnityEngine.UI;

public class Frames : MonoBehaviour
{
    string Score;
    public int FontSize = 4;
    Text gui;
    public Font EnglishStyleFont;
    Animator anim;
    public bool LocalPostion;
    public float Width, Height, PosX, PosY;
    void Start()
    {
        gameObject.GetComponent<Text>().font = StateManager.instanRef.EngFontStyle;
        gui = gameObject.GetComponent<Text>();
        // Font size is a percentage of screen width: a screen 1080 px wide with FontSize 4 gives
        // 1080 * 0.01 * 4 = 43.2, truncated to 43.
        gameObject.GetComponent<Text>().fontSize = (int)(Screen.width * (0.01f) * FontSize);
        // PosX and PosY are fractions of screen width and height, applied to local or world
        // position depending on LocalPostion.
        if (LocalPostion)
        {
            gameObject.GetComponent<RectTransform>().localPosition = new Vector3((Screen.width * PosX), (Screen.height * PosY));
        }
        else if (!LocalPostion)
        {
            gameObject.GetComponent<RectTransform>().position = new Vector3((Screen.width * PosX), (Screen.height * PosY));
        }
        // Both width and height scale with Screen.width, so the box keeps its aspect on screens of
        // different heights.
        gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(Screen.width * Width, Screen.width * Height);
        anim=gameObject.GetComponent<Animator>();
    }

	
	// Update is called once per frame
	void Update () 
    {
        gameObject.GetComponent<Text>().fontSize = (int)(Screen.width * (0.01f) * FontSize);
        gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(Screen.width * Width, Screen.width * Height);
        if (LocalPostion)
        {
            gameObject.GetComponent<RectTransform>().localPosition = new Vector3((Screen.width * PosX), (Screen.height * PosY));
        }
        else if (!LocalPostion)
        {
            gameObject.GetComponent<RectTransform>().position = new Vector3((Screen.width * PosX),(Screen.height*PosY));
        }

        if (StateManager.instanRef.PlaySceneHowManyFontSizeWin)
        {
            anim.SetBool("Start", true);
            // Clearing the flag right after setting the bool makes the animation start only once
            // per request.
            StateManager.instanRef.PlaySceneHowManyFontSizeWin = false;
        }

        // When TaskFinishSyria is set the text is blank; otherwise it shows "3/3" if either win
        // counter is set, else "3/" plus the current task's ObjectiveItemCount.
        if (!StateManager.instanRef.TaskFinishSyria)
        {
            if (StateManager.instanRef.WinCounter1 || StateManager.instanRef.WinCounter2)
            {
                Score = "3/3";
            }
            else if (!StateManager.instanRef.WinCounter1 && !StateManager.instanRef.WinCounter2)
            {
                Score = "3/" + StateManager.instanRef.ObjectiveItemCount[StateManager.instanRef.TASK - 1];
            }
        }
        else if (StateManager.instanRef.TaskFinishSyria)
        {
            Score = string.Empty;
        }

        gui.text = Score;
	}
    public void AnimationStop()
    {
        anim.SetBool("Start", false);
    }
}
