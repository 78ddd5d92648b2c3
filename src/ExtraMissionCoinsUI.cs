/*
 * Shows the CoinsForMission2 value from StateManager as text. It refreshes on Start, on every
 * enable and whenever another script calls Check.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExtraMissionCoinsUI : MonoBehaviour {

	string TheAngels;

	public Text TheText; 

	void Start(){
		TheText.font=StateManager.instanRef.EngFontStyle;
		Check();
	}

	public void Check(){
		TheAngels = string.Empty+StateManager.instanRef.CoinsForMission2;

		TheText.text = TheAngels;
	}
	void OnEnable(){
		Check();

	}
}
