/*
 * Sets the renderer's sprite once at Start from StateManager's GlassToWear: an empty string clears
 * it, and "Glass1" assigns Glass1.
 */
using UnityEngine;
using UnityEngine.UI;
public class GlassesSprites : MonoBehaviour {
	public Sprite Glass1;
	public SpriteRenderer sR;
	// Use this for initialization
	void Start () {
		check ();
	}
	void check(){
		if (StateManager.instanRef.GlassToWear == string.Empty)
			sR.sprite = null;
		else if(StateManager.instanRef.GlassToWear == "Glass1") {
			sR.sprite = Glass1;
		}
	}
	
}
