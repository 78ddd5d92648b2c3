/*
 * Tints the Free and Buy button images between inspector-set normal and pressed colours, each
 * button through its own pair of methods.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoreColorsButtons : MonoBehaviour {

	public Image TheButtonFree;
	public Image TheButtonBuy;
	public Color TheNormalColor;
	public Color ThePressedColor;

	public void FreeNormal () {
		TheButtonFree.color = TheNormalColor;
	}

	public void FreeRed () {
		TheButtonFree.color = ThePressedColor;
	}

	public void BuyNormal () {
		TheButtonBuy.color = TheNormalColor;
	}

	public void BuyRed () {
		TheButtonBuy.color = ThePressedColor;
	}
}
