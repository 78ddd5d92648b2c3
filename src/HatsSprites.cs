/*
 * Picks one of fourteen hat sprites for sR once at Start, based on the name stored in
 * StateManager's HatToWear.
 */
using UnityEngine;
using UnityEngine.UI;

public class HatsSprites : MonoBehaviour {
	/// <summary>
	/// Each field pairs with the HatToWear value spelled the same way, so "Hat7" selects Hat7; an
	/// unassigned field sets the sprite to null.
	/// </summary>
	public Sprite Hat1,Hat2,Hat3,Hat4,Hat5,Hat6,Hat7,Hat8,Hat9,Hat10,Hat11,Hat12,Hat13,Hat14;
	public SpriteRenderer sR;
	// Use this for initialization
	void Start () {
		check ();
	}
	/// <summary>
	/// Names are compared exactly, so "Hat1" does not match "Hat10". An empty string clears the
	/// sprite, while null or any unlisted name leaves the existing sprite in place.
	/// </summary>
	void check(){
		if (StateManager.instanRef.HatToWear == string.Empty)
			sR.sprite = null;
		else if(StateManager.instanRef.HatToWear == "Hat1") {
			sR.sprite = Hat1;
		}
		else if (StateManager.instanRef.HatToWear == "Hat2")
		{
			sR.sprite = Hat2;
		}
		else if (StateManager.instanRef.HatToWear == "Hat3")
		{
			sR.sprite = Hat3;
		}
		else if (StateManager.instanRef.HatToWear == "Hat4")
		{
			sR.sprite = Hat4;
		}
		else if (StateManager.instanRef.HatToWear == "Hat5")
		{
			sR.sprite = Hat5;
		}
		else if (StateManager.instanRef.HatToWear == "Hat6")
		{
			sR.sprite = Hat6;
		}
		else if (StateManager.instanRef.HatToWear == "Hat7")
		{
			sR.sprite = Hat7;
		}
		else if (StateManager.instanRef.HatToWear == "Hat8")
		{
			sR.sprite = Hat8;
		}
		else if (StateManager.instanRef.HatToWear == "Hat9")
		{
			sR.sprite = Hat9;
		}
		else if (StateManager.instanRef.HatToWear == "Hat10")
		{
			sR.sprite = Hat10;
		}
		else if (StateManager.instanRef.HatToWear == "Hat11")
		{
			sR.sprite = Hat11;
		}
		else if (StateManager.instanRef.HatToWear == "Hat12")
		{
			sR.sprite = Hat12;
		}
		else if (StateManager.instanRef.HatToWear == "Hat13")
		{
			sR.sprite = Hat13;
		}
		else if (StateManager.instanRef.HatToWear == "Hat14")
		{
			sR.sprite = Hat14;
		}
	}
}
