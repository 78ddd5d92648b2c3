/*
 * Draws TheTexture stretched over the whole screen on every GUI pass, with alpha blending on.
 */
using UnityEngine;

public class GuiTextureRender : MonoBehaviour {

	public Texture TheTexture;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnGUI () {
	
		GUI.DrawTexture (new Rect (0,0, Screen.width, Screen.height), TheTexture, ScaleMode.StretchToFill, true, 0.0f);
	
	
	}
}
