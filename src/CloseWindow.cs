/*
 * Closes WindowToClose when a touch both begins and ends on this GUITexture, showing secondary
 * while pressed and primary otherwise.
 */
using UnityEngine;

public class CloseWindow : MonoBehaviour {
	public GameObject WindowToClose;
	private GUITexture gui;
	public Texture2D primary;
	public Texture2D secondary;
	/// <summary>
	/// Set only by a touch that began on the button; a release closes the window only while it is
	/// set.
	/// </summary>
	bool Hiten = false;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.touchCount > 0) {
			for (int i = 0; i < Input.touchCount; ++i) {
				Touch touch = Input.GetTouch (i);
				// The release-on-button case is tested before the began case, and a release can
				// only count after an earlier frame's Began set Hiten.
				if (touch.phase == TouchPhase.Ended && GetComponent<GUITexture> ().HitTest (touch.position) && Hiten) {
					GetComponent<GUITexture> ().texture = primary;
					Hiten = false;
					WindowToClose.SetActive(false);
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
