/*
 * Every frame, copies either the golden or the normal angel sprites into the eight working sprite
 * fields, chosen by the shared StateManager flag Power_bool_DoubleAngel.
 */
using UnityEngine;

public class AngelStandard : MonoBehaviour {

	public Sprite NormalLight,GoldemnLight,NormalBody,GoldenBody,NormalRightWing,GoldenRightWing,NormalLeftWing,GoldenLeftWing,
    NormalLeftEye,GoldenLeftEye,NormalRightEye,GoldenRightEye,NormalRightPupil,GoldenRightPupil,NormalLeftPupil,GoldenLeftPupil;

    /// <summary>
    /// Working sprites; Update overwrites them every frame, so a value set from outside lasts at
    /// most until the next Update.
    /// </summary>
    public Sprite Light,Body,RightWing,LeftWing,LeftEye,RightEye,RightPupil,LeftPupil;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(StateManager.instanRef.Power_bool_DoubleAngel)
        {
            Light = GoldemnLight;
            Body = GoldenBody;
            RightWing = GoldenRightWing;
            LeftWing = GoldenLeftWing;
            RightEye = GoldenRightEye;
            LeftEye = GoldenLeftEye;
            RightPupil = GoldenRightPupil;
            LeftPupil = GoldenLeftPupil;
        }

        // This test is the negation of the first, so the normal set applies whenever the flag is
        // false.
        if(!StateManager.instanRef.Power_bool_DoubleAngel)
        {
           Light = NormalLight;
            Body = NormalBody;
            RightWing = NormalRightWing;
            LeftWing = NormalLeftWing;
            RightEye = NormalRightEye;
            LeftEye = NormalLeftEye;
            RightPupil = NormalRightPupil;
            LeftPupil = NormalLeftPupil;
        }

       
	}
    
}
