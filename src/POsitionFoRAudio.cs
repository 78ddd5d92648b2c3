using UnityEngine;

/// <summary>
/// Keeps this object centred across the screen at a height given as a fraction of screen height, in
/// pixels.
/// </summary>
public class POsitionFoRAudio : MonoBehaviour {

    public float HeightPosition;
	// Use this for initialization
	void Start () {
		
    }
	
	// Update is called once per frame
	void Update () {
        // HeightPosition 0.25 on a 1920-high screen gives y = 480; recalculated each frame so it
        // follows resolution changes.
        transform.position = new Vector2(Screen.width * 0.5f,Screen.height * HeightPosition);
	}
}
