/*
 * When enabled, casts a ray straight down up to 10 units onto layerGround. On a hit, thefather is
 * lifted to the hit height plus yShift, and the optional shadow object is placed under this object
 * at that height and activated. On a miss nothing moves.
 */
using UnityEngine;

public class PeopleShadowManager : MonoBehaviour {

	public GameObject sRendereObject;
	public LayerMask layerGround;
	public float TheY;
	public float yShift;
	public GameObject thefather;

	// Use this for initialization
	void OnEnable () {
		RaycastHit hit;

			if(Physics.Raycast(gameObject.transform.position, -Vector3.up, out hit, 10, layerGround)){
				
					TheY = hit.point.y + yShift;
				thefather.transform.position = new Vector3(thefather.transform.position.x,TheY, thefather.transform.position.z);
				if(sRendereObject != null){
					sRendereObject.transform.position = new Vector3(gameObject.transform.position.x,TheY, gameObject.transform.position.z);


					if(sRendereObject.activeInHierarchy == false){
					sRendereObject.SetActive(true);
				}
					}
				}
	
	}
}
