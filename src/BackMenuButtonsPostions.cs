/*
 * Exposes two positions and a smoothing value to the inspector; Start does nothing.
 */
using UnityEngine;

public class BackMenuButtonsPostions : MonoBehaviour 
{
	void Start () 

    {
	}

    public float thePosInNormal;
    public float thePosInSetting;

    public float smooth;
    float normalPos;



}
