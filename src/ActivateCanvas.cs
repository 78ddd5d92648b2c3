using UnityEngine;

/// <summary>
/// Puts the menu canvas back to its opening look each time LevelsManagers shows it: the panels
/// opened over the menu (store, costumes, levels...) are closed and the menu's own ones shown.
/// </summary>
public class ActivateCanvas : MonoBehaviour {

	public GameObject[] PanelsToClose;
	public GameObject[] PanelsToOpen;

	public void TheStartOfUI(){
		foreach(GameObject panel in PanelsToClose){
			if(panel.activeSelf){
				panel.SetActive(false);
			}
		}
		foreach(GameObject panel in PanelsToOpen){
			if(!panel.activeSelf){
				panel.SetActive(true);
			}
		}
	}
}
