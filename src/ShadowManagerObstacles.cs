/*
 * Places an obstacle's shadow when putTheShad is called. It casts a ray down up to 10 units onto
 * layerGround and, on a hit, lifts thefather to the hit height plus yShift, then moves the shadow
 * under this object and activates it. sRendereObject must be assigned.
 */
using UnityEngine;

public class ShadowManagerObstacles : MonoBehaviour {

	public GameObject sRendereObject;
	public LayerMask layerGround;
	public float TheY;
	public float yShift;
	public GameObject thefather;
	
	public void putTheShad () {
		RaycastHit hit;

		if(Physics.Raycast(gameObject.transform.position, -Vector3.up, out hit, 10, layerGround)){
				
					TheY = hit.point.y + yShift;
				thefather.transform.position = new Vector3(thefather.transform.position.x,TheY, thefather.transform.position.z);
					sRendereObject.transform.position = new Vector3(gameObject.transform.position.x,TheY, gameObject.transform.position.z);

					if(sRendereObject.activeInHierarchy == false){
					sRendereObject.SetActive(true);
				}
			}
		}
}
