/*
 * Sets this Image's sprite from StateManager.CurrentLanguage, using the Arabic sprite for both
 * "Arabic" and "Syrian". Without InPlay it re-checks every 0.3 seconds; with InPlay it checks once
 * at Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class LanguageDefferentSprites : MonoBehaviour {

	public Sprite EnglishSprite, arabicSprite;

	public bool InPlay;
	// Use this for initialization
	void Start () {
	
		if (!InPlay) {
			InvokeRepeating ("Check", 0, .3f);
				} else {
			Check();
				}
	}

	void Check(){
		// Any other language value leaves the current sprite in place.
		if (StateManager.instanRef.CurrentLanguage == "English") {
						if (gameObject.GetComponent<Image> ().sprite != EnglishSprite) {
								gameObject.GetComponent<Image> ().sprite = EnglishSprite;

				}
				} else if (StateManager.instanRef.CurrentLanguage == "Arabic" || StateManager.instanRef.CurrentLanguage == "Syrian") {

			if (gameObject.GetComponent<Image> ().sprite != arabicSprite) {
								gameObject.GetComponent<Image> ().sprite = arabicSprite;
						}
		}
	}
}
