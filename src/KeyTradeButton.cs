/*
 * Makes a touch button that spends one heart to revive the player. It shows the secondary texture
 * while pressed and the primary texture otherwise.
 */
using UnityEngine;

public class KeyTradeButton : MonoBehaviour {

	private GUITexture gui;
	public Texture2D primary;
	public Texture2D secondary;
	bool Hiten;

	GameObject Dobrjy;

	void Start () {
		Dobrjy = GameObject.FindGameObjectWithTag("Player");
	}

	void Update(){
		if (Input.touchCount > 0) {
			for (int i = 0; i < Input.touchCount; i++) 
			{
				Touch touch = Input.GetTouch (i);
				// A release counts only when the same touch started on the button (Hiten). With 1
				// or more hearts, it sets time scale to 1, takes one heart and revives the player.
				// With 0 hearts it only resets the texture.
				if (touch.phase == TouchPhase.Ended && GetComponent<GUITexture>().HitTest (touch.position)&&Hiten) {
					GetComponent<GUITexture>().texture = primary;
					Hiten=false;
					if(StateManager.instanRef.Hearts>=1){
						Time.timeScale = 1;
						StateManager.instanRef.Hearts-=1;
						Dobrjy.GetComponent<MovementController>().reliving();
					}
				}
				else if (touch.phase == TouchPhase.Began && GetComponent<GUITexture>().HitTest (touch.position)){
					Hiten=true;
					GetComponent<GUITexture>().texture = secondary;
				}
				else if(!GetComponent<GUITexture>().HitTest (touch.position)&&!Hiten) GetComponent<GUITexture>().texture = primary;
				
				else if(!GetComponent<GUITexture>().HitTest (touch.position)&&Hiten && touch.phase != TouchPhase.Ended) GetComponent<GUITexture>().texture = secondary;
				
				else if(Hiten && !GetComponent<GUITexture>().HitTest (touch.position) && touch.phase == TouchPhase.Ended){
					// A press that ends off the button is cancelled and spends no heart.
					Hiten = false;
					GetComponent<GUITexture>().texture = primary;}
			}
		}
	}
}
