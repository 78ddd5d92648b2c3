using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Shows the high score, truncated to an int, once at start. It does not update while the menu
/// stays open.
/// </summary>
public class HighScoreInMenue : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
        gameObject.GetComponent<Text>().text = string.Empty + (int)StateManager.instanRef.HighScore;
	}
	// Update is called once per frame
	void Update () 
	{
	}
	

}
