/*
 * ChangeSeen freezes game time and Check restores it; both do nothing while the player is dead.
 */
using UnityEngine;

public class ClaudsChangeScene : MonoBehaviour {

	public GameObject ChangeView;
	
	public void ChangeSeen(){
		if(!StateManager.instanRef.DobrjyMovem.IsDead)
		Time.timeScale=0;
	}
	public void Check(){
		if(!StateManager.instanRef.DobrjyMovem.IsDead)
		Time.timeScale=1;
	}
}
