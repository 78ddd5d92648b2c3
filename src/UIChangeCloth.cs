/*
 * Shows the sprite for the dress index stored on StateManager, refreshed on enable and on any call
 * to Check. Indices 0 to 5 pick Dress0 to Dress5; any other value leaves the current sprite
 * unchanged.
 */
using UnityEngine;
using UnityEngine.UI;



[ExecuteInEditMode]
public class UIChangeCloth : MonoBehaviour {

	public Sprite Dress0;
	public Sprite Dress1;
	public Sprite Dress2;
	public Sprite Dress3;
	public Sprite Dress4;
	public Sprite Dress5;
	public Image TheImage;

	// Use this for initialization
	void OnEnable () {
		Check();
	
	}


	public void Check () {

		// If no Image is assigned, it falls back to the Image on this object.
		if(TheImage == null){
			TheImage = gameObject.GetComponent<Image>();
		}


		if(StateManager.instanRef.currentDress == 0){
			TheImage.sprite = Dress0;
		}else if(StateManager.instanRef.currentDress == 1){
			TheImage.sprite = Dress1;
		}else if(StateManager.instanRef.currentDress == 2){
			TheImage.sprite = Dress2;
		}else if(StateManager.instanRef.currentDress == 3){
			TheImage.sprite = Dress3;
		}else if(StateManager.instanRef.currentDress == 4){
			TheImage.sprite = Dress4;
		}else if(StateManager.instanRef.currentDress == 5){
			TheImage.sprite = Dress5;
		}
	}
}
