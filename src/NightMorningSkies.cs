using UnityEngine;

public class NightMorningSkies : MonoBehaviour
{
	public GameObject NightSky;
	public GameObject MorningSky;

	// Use this for initialization
	void Start ()
	{
	}
	
}
