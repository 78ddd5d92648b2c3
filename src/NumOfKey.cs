/*
 * At Start, sets this Text's font, size and placement, all scaled from the screen size.
 */
using UnityEngine;
using UnityEngine.UI;

public class NumOfKey : MonoBehaviour {

	Text gui;

	public float Width;
	public float Height;
	public float PosX;
	public float PosY;
	public int FontSize=4;

	void Start () {
		gui = gameObject.GetComponent<Text>();
		gameObject.GetComponent<Text>().font=StateManager.instanRef.EngFontStyle;
		// FontSize is a percentage of screen width: a 1080 px wide screen with a FontSize of 4
		// gives 43.2, truncated to 43.
		gameObject.GetComponent<Text>().fontSize=(int)(Screen.width*0.01f*FontSize);

		// Width and height both scale from Screen.width, but the Y position scales from
		// Screen.height.
		gameObject.GetComponent<RectTransform>().sizeDelta=new Vector2(Screen.width*Width,Screen.width*Height);
		gameObject.GetComponent<RectTransform>().localPosition=new Vector3(Screen.width*PosX,Screen.height*PosY);
	}

	void Update () {
	}
}
