/*
 * Keeps the player's shadow sprite under the player each frame. It sets the shadow's scale by road
 * type and its tilt by menu state, then casts a ray down up to 10 units to find the ground height.
 * The shadow is hidden when the player is dead, when no ground is hit, when dead ground lies
 * below, or on water while the animator's SwitchMode float is 0.
 */
using UnityEngine;

public class ShadowManager : MonoBehaviour {

	public SpriteRenderer sRendere;
	public GameObject sRendereObject;
	public LayerMask layerGround;
	public LayerMask layerDeadGround;
	public float TheY;
	public float yShift;
	Vector3 pos;
	public MovementController movem;



	void Start () {
	}
	
	// Update is called once per frame
	void Update () {



		if(StateManager.instanRef.PenetratedRoadType == "Water"){
			if(sRendereObject.transform.localScale.x != 24.63f){
				sRendereObject.transform.localScale = new Vector3(24.63f,3.03f,10.18f);
			}
			if(StateManager.instanRef.PlayMenueState == "Menue"){
				if(sRendereObject.transform.localRotation.x != 68){
				sRendereObject.transform.localRotation = Quaternion.Euler(68,0,0);
				}
			}else{
				if(sRendereObject.transform.localRotation.x != 40){
				sRendereObject.transform.localRotation = Quaternion.Euler(40,0,0);
				}
			}
				
		}else if(StateManager.instanRef.PenetratedRoadType != "Water"){
			if(sRendereObject.transform.localScale.x != 8.33f){
				sRendereObject.transform.localScale = new Vector3(8.33f,3.64f,10.18f);
			}
			if(StateManager.instanRef.PlayMenueState == "Menue"){
				if(sRendereObject.transform.localRotation.x != 68f){
				sRendereObject.transform.localRotation = Quaternion.Euler(68,0,0);
				}
			}else{
				if(sRendereObject.transform.localRotation.x != 40){
				sRendereObject.transform.localRotation = Quaternion.Euler(40,0,0);
				}
			}
		}
		

		if(movem.IsDead == false){
		// && binds tighter than ||, so this reads as (water and SwitchMode not 0) or not water.
		if(StateManager.instanRef.PenetratedRoadType == "Water" && StateManager.instanRef.DobrjyAnim.GetFloat("SwitchMode") != 0 || StateManager.instanRef.PenetratedRoadType != "Water"){
			RaycastHit hit;

			if(Physics.Raycast(gameObject.transform.position, -Vector3.up, out hit, 10, layerGround)){
				// For example, a hit at y 1.5 with yShift 0.05 gives 1.55; on a miss, TheY keeps
				// its last value.
				TheY = hit.point.y + yShift;
					if(sRendere.enabled == false){
					sRendere.enabled = true;
				}

				}else{
					if(sRendere.enabled == true){
					sRendere.enabled = false;
				}
				}

			if(Physics.Raycast(gameObject.transform.position, -Vector3.up, out hit, 10, layerDeadGround) && sRendere.enabled == true){
				if(sRendere.enabled == true){
					sRendere.enabled = false;
				}
			}

				// The x position follows the player object from StateManager, while z stays this
				// object's own.
				sRendereObject.transform.position = new Vector3(StateManager.instanRef.DobrjyObject.transform.position.x,TheY, gameObject.transform.position.z);
		}else{

				if(sRendere.enabled == true){
					sRendere.enabled = false;
				}
			}

		}else{

			if(sRendere.enabled == true){
					sRendere.enabled = false;
				}
		}
	}
	
}
