/*
 * Sets up three level buttons from the current task's level in StateManager. Each button gets its
 * mask shown or hidden and an icon sprite, and for levels 1 to 3 a scale that enlarges the step in
 * play. Check runs on Start and on every enable, so reopening the screen refreshes it. A level
 * outside 0 to 4 leaves the buttons as they were.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelChoser : MonoBehaviour {
	public GameObject ButtonA;
	public GameObject ButtonB;
	public GameObject ButtonC;
	public GameObject MaskButtonA;
	public GameObject MaskButtonB;
	public GameObject MaskButtonC;
	
	/// <summary>
	/// Icon sprites: Lock marks steps not reached, Pending marks the step in play, and GreenArrow
	/// marks steps already passed.
	/// </summary>
	public Sprite Lock;
	public Sprite GreenArrow;
	public Sprite Pending;
	public bool winLevelA =false;
	public bool winLevelB =false;
	public bool winLevelC =false;
	// Use this for initialization
	void Start () {
		Check ();


}
////void on enable
void OnEnable(){
	Check ();	
	}
	//check the level choser 
	private void Check(){
		// At level 0 all three buttons are masked and locked. Scale is not touched here or at
		// level 4, so it keeps whatever it had before.
		if(StateManager.instanRef.Level[StateManager.instanRef.TASK-1]==0){
			if(MaskButtonA.activeSelf==false)
				MaskButtonA.SetActive(true);
			if(MaskButtonB.activeSelf==false)
				MaskButtonB.SetActive(true);
			if(MaskButtonC.activeSelf==false)
				MaskButtonC.SetActive(true);

			
				// Each button needs a child named "Icon" with an Image, or this line throws.
				ButtonA.transform.FindChild("Icon").gameObject.GetComponent<Image>().sprite=Lock;
		
			
				ButtonB.transform.FindChild("Icon").gameObject.GetComponent<Image>().sprite=Lock;
		
		
				ButtonC.transform.FindChild("Icon").gameObject.GetComponent<Image>().sprite=Lock;
			
		}// end if 
		else if(StateManager.instanRef.Level[StateManager.instanRef.TASK-1]==1){
		// The button in play is drawn at full size and the others at 0.7. The Vector2 becomes a
		// Vector3 with z set to 0.
		ButtonA.transform.localScale = new Vector2(1f,1f);
		ButtonB.transform.localScale = new Vector2(0.7f,0.7f);
		ButtonC.transform.localScale = new Vector2(0.7f,0.7f);

			// At level 1 only button A is unmasked; B and C stay masked and locked.
			if(MaskButtonA.activeSelf==true)
				MaskButtonA.SetActive(false);
			if(MaskButtonB.activeSelf==false)
				MaskButtonB.SetActive(true);
			if(MaskButtonC.activeSelf==false)
				MaskButtonC.SetActive(true);

			
				ButtonB.transform.FindChild("Icon").gameObject.GetComponent<Image>().sprite=Lock;
	
				ButtonC.transform.FindChild("Icon").gameObject.GetComponent<Image>().sprite=Lock;

				ButtonA.transform.FindChild("Icon").gameObject.GetComponent<Image>().sprite=Pending;
			
		}// end if else
		else if(StateManager.instanRef.Level[StateManager.instanRef.TASK-1]==2){
		ButtonA.transform.localScale = new Vector2(0.7f,0.7f);
		ButtonB.transform.localScale = new Vector2(1f,1f);
		ButtonC.transform.localScale = new Vector2(0.7f,0.7f);
			if(MaskButtonA.activeSelf==true)
				MaskButtonA.SetActive(false);
			if(MaskButtonB.activeSelf==true)
				MaskButtonB.SetActive(false);
			if(MaskButtonC.activeSelf==false)
				MaskButtonC.SetActive(true);

			
				// At level 2, A is marked passed, B is pending and unmasked, and C stays masked
				// and locked.
				ButtonA.transform.FindChild("Icon").gameObject.GetComponent<Image>().sprite=GreenArrow;
		
			
				ButtonB.transform.FindChild("Icon").gameObject.GetComponent<Image>().sprite=Pending;
		
		
				ButtonC.transform.FindChild("Icon").gameObject.GetComponent<Image>().sprite=Lock;
		
		}// end if else
		else if(StateManager.instanRef.Level[StateManager.instanRef.TASK-1]==3){
		ButtonA.transform.localScale = new Vector2(0.7f,0.7f);
		ButtonB.transform.localScale = new Vector2(0.7f,0.7f);
		ButtonC.transform.localScale = new Vector2(1f,1f);
			if(MaskButtonA.activeSelf==true)
				MaskButtonA.SetActive(false);
			if(MaskButtonB.activeSelf==true)
				MaskButtonB.SetActive(false);
			if(MaskButtonC.activeSelf==true)
				MaskButtonC.SetActive(false);

			
				ButtonB.transform.FindChild("Icon").gameObject.GetComponent<Image>().sprite=GreenArrow;
	
			
				ButtonA.transform.FindChild("Icon").gameObject.GetComponent<Image>().sprite=GreenArrow;
	
			
				// Level 3 unmasks all three buttons and leaves only C pending.
				ButtonC.transform.FindChild("Icon").gameObject.GetComponent<Image>().sprite=Pending;
	
		}// end if else
			else if(StateManager.instanRef.Level[StateManager.instanRef.TASK-1]==4){
			// Level 4 unmasks all three buttons and marks every button passed.
			if(MaskButtonA.activeSelf==true)
				MaskButtonA.SetActive(false);
			if(MaskButtonB.activeSelf==true)
				MaskButtonB.SetActive(false);
			if(MaskButtonC.activeSelf==true)
				MaskButtonC.SetActive(false);

			
				ButtonB.transform.FindChild("Icon").gameObject.GetComponent<Image>().sprite=GreenArrow;
		
			
				ButtonA.transform.FindChild("Icon").gameObject.GetComponent<Image>().sprite=GreenArrow;
	
			
				ButtonC.transform.FindChild("Icon").gameObject.GetComponent<Image>().sprite=GreenArrow;
			}// end if else


		}// end check

}// end class
