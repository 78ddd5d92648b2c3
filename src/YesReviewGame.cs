/*
 * A touch button with the same press-and-release handling as CloseWindow. A release on the button
 * quits the application on Android or opens the App Store page on iPhone. It then clears
 * StateManager's ReviewCheck flag on any platform.
 */
using UnityEngine;

public class YesReviewGame : MonoBehaviour {

	private StateManager manager;
	private GUITexture gui;
	public Texture2D primary;
	public Texture2D secondary;
	bool Hiten = false;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.touchCount > 0) {
			for (int i = 0; i < Input.touchCount; ++i) {
				Touch touch = Input.GetTouch (i);
				// A release counts only after a touch that began on the button set Hiten in an
				// earlier frame.
				if (touch.phase == TouchPhase.Ended && GetComponent<GUITexture> ().HitTest (touch.position) && Hiten) {
					GetComponent<GUITexture> ().texture = primary;
					Hiten = false;
					if (Application.platform == RuntimePlatform.Android) {
						Application.Quit ();
					} else if (Application.platform == RuntimePlatform.IPhonePlayer) {
						Application.OpenURL ("itms-apps://itunes.apple.com/app/idYOUR_ID");
					}
					// This runs after the platform branch, so the flag is cleared on every
					// platform, including those with neither action.
					StateManager.instanRef.ReviewCheck = false;
				} else if (touch.phase == TouchPhase.Began && GetComponent<GUITexture> ().HitTest (touch.position)) {
					Hiten = true;
					GetComponent<GUITexture> ().texture = secondary;
				} else if (!GetComponent<GUITexture> ().HitTest (touch.position) && !Hiten) {
					GetComponent<GUITexture> ().texture = primary;
				} else if (!GetComponent<GUITexture> ().HitTest (touch.position) && Hiten && touch.phase != TouchPhase.Ended) {
					GetComponent<GUITexture> ().texture = secondary;
				} else if (Hiten && !GetComponent<GUITexture> ().HitTest (touch.position) && touch.phase == TouchPhase.Ended) {
					Hiten = false;
					GetComponent<GUITexture> ().texture = primary;
				}
			}
		}
	}
}
