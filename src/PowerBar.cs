/*
 * Drives one power-up bar. On enable it copies the matching power level from StateManager, claims
 * the first free of four shared slots (Check1 to Check4) and sets the animator speed from the
 * level. It then triggers the parent animator to raise the bar at that slot. DisablePower lowers
 * the bar from the same slot, and BarPositions frees the slot flag. AnimatioIsPlaying stops
 * changing from sending a second raise trigger until DisablePower or OnDisable clears it.
 */
using UnityEngine;

public class PowerBar : MonoBehaviour {

	public string PowerName;
	public float maxValue;
    public float NormValue;
	public int level;
    public float Widthy;

    public GameObject theFather;

    public bool Pos1;
    public bool Pos2;
    public bool Pos3;
    public bool Pos4;
    public bool startPos = true;

    public bool Protect;
    public bool DoubleAngel;
    public bool DoubleJump;
    public bool HeighJump;
    public bool Magnet;

	public GameObject barToDisable;

    public Animator Anim;
    public Animator FatherAnim;

    public bool AnimatioIsPlaying;

    void OnEnable () {
		if(PowerName=="Protect")
		{
			if(level!=StateManager.instanRef.Power_Level_Protect)
				level = StateManager.instanRef.Power_Level_Protect;
		}
		else if(PowerName=="DoubleJump")
		{
			if(level!=StateManager.instanRef.Power_Level_DoubleJump)
				level = StateManager.instanRef.Power_Level_DoubleJump;
		}
		else if(PowerName=="Magnet")
		{
			if(level!=StateManager.instanRef.Power_Level_Magnet)
				level = StateManager.instanRef.Power_Level_Magnet;
		}
		else if(PowerName=="HighSpeed")
		{
			// A PowerName of HighSpeed reads Power_Level_HighJump. Any unmatched name keeps the
			// level set in the inspector.
			if(level!=StateManager.instanRef.Power_Level_HighJump)
				level=StateManager.instanRef.Power_Level_HighJump;
		}
        StartThePower();
	}

    public void StartThePower()
    {
        // Slots fill in order: if Check1 and Check2 are already set, this bar takes slot 3. If all
        // four are set, no Pos flag changes and the old values stay.
        if (StateManager.instanRef.Check1 ==false)
        {
            StateManager.instanRef.Check1 = true;
            Pos1 = true;
            Pos2 = false;
            Pos3 = false;
            Pos4 = false;

        }
        else if (StateManager.instanRef.Check1 && StateManager.instanRef.Check2 == false)
        {
            StateManager.instanRef.Check2 = true;
            Pos2 = true; Pos1 = false; Pos3 = false; Pos4 = false;

        }
        else if (StateManager.instanRef.Check1 && StateManager.instanRef.Check2 && StateManager.instanRef.Check3 == false)
        {
            StateManager.instanRef.Check3 = true;
            Pos3 = true; Pos2 = false; Pos1 = false; Pos4 = false;

        }
        else if (StateManager.instanRef.Check1 &&
                 StateManager.instanRef.Check2 &&
                 StateManager.instanRef.Check3 &&
                 StateManager.instanRef.Check4 == false)
        {
            StateManager.instanRef.Check4 = true;
            Pos3 = false; Pos2 = false; Pos1 = false; Pos4 = true;

        }
        levels();
        changing();
    }

    public void levels()
    {
		// Only levels 1 to 6 set maxValue; any other level keeps the current value, which still
		// goes to Anim.speed. A higher level gives a smaller value and so a slower animation.
		if (level == 1)
		{
			maxValue = 0.0666f; 
		}
		if (level == 2)
		{
			maxValue = 0.0400f; 
		}
		if (level == 3)
		{
			maxValue = 0.0285f;  
		}
		if (level == 4)
		{
			maxValue = 0.0222f; 
		}
		if (level == 5)
		{
			maxValue = 0.0180f; 
		}
		if (level == 6)
		{
			maxValue = 0.0153f;  
		}
        Anim.speed = maxValue;

    }

    public void changing()
    {
        // If no Pos flag is set, no trigger fires, but AnimatioIsPlaying still becomes true.
        if (!AnimatioIsPlaying)
        {
            if (Pos1)
            {
                FatherAnim.SetTrigger("RightUp");
            }
            else if (Pos2)
            {
                FatherAnim.SetTrigger("MiddleUp");
            }
            else if (Pos3)
            {
                FatherAnim.SetTrigger("MiddleLeftUp");
            }
            else if (Pos4)
            {
                FatherAnim.SetTrigger("LeftUp");
            }

            AnimatioIsPlaying = true;
        }
    }

    public void DisablePower()
    {
        if (Pos1)
        {
            FatherAnim.SetTrigger("RightDown");
        }
        else if (Pos2)
        {
            FatherAnim.SetTrigger("MiddleDown");
        }
        else if (Pos3)
        {
            FatherAnim.SetTrigger("MiddleLeftDown");
        }
        else if (Pos4)
        {
            FatherAnim.SetTrigger("LeftDown");
        }
        // Clearing this lets the next changing call raise the bar again.
        AnimatioIsPlaying = false;
    }

    void OnDisable()
    {
        // Resets the flag so the raise trigger fires again after the object is re-enabled.
        AnimatioIsPlaying = false;
    }
}
