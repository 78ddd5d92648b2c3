/*
 * Shows NewAngels as text. It refreshes on Start, on every enable and whenever another script
 * calls Check.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayNewAngelCounter : MonoBehaviour {

	string TheAngels;

	public Text TheText; 
	
	// Use this for initialization
	void Start () {
		TheText.font=StateManager.instanRef.EngFontStyle;
		Check();

	}

	public void Check(){
		TheAngels = string.Empty+StateManager.instanRef.NewAngels;

		TheText.text = TheAngels;
	}
	void OnEnable(){
		Check();
		
	}
}
