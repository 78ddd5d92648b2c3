using UnityEngine;

/// <summary>
/// Scales the GUIText font to the screen width, so at 0.04 a width of 1080 gives size 43.
/// </summary>
public class textSizeAnim : MonoBehaviour 
{
		
	// Use this for initialization
	void Start () 
	{
		gameObject.GetComponent<GUIText> ().fontSize = (int)(Screen.width * floatSize);
	}
	
	// Update is called once per frame
	void Update () 
	{
		gameObject.GetComponent<GUIText> ().fontSize = (int)(Screen.width * floatSize);
	}


	public float floatSize = 0.04f;
		
}
