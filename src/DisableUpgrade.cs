/*
 * Each frame, UpgradeBut is interactable only while the LevelRange on UpgradeInfo reports a level
 * below 6, the top level.
 */
using UnityEngine;
using UnityEngine.UI;

public class DisableUpgrade : MonoBehaviour {

	public Button UpgradeBut;
	public GameObject UpgradeInfo;
	void Start () {
		Check ();
	}
	
	// Update is called once per frame
	void Update () {
		Check ();
	}
	public void Check(){
		if(UpgradeInfo.GetComponent<LevelRange>().currentLevel<6){
			UpgradeBut.interactable=true;
		}else{
			UpgradeBut.interactable=false;
		}
	}
}
