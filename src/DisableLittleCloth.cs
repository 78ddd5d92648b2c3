using UnityEngine;

/// <summary>
/// Holds a dress name and sprite for other components; it has no behaviour of its own.
/// </summary>
public class DisableLittleCloth : MonoBehaviour {
	public string TheDress;
	public Sprite TheSprite;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
