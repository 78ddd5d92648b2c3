using UnityEngine;

/// <summary>
/// This class has no behaviour beyond an empty Start.
/// </summary>
public class StandardMorningNight : MonoBehaviour 
{
	// Use this for initialization
	void Start ()
	{
		
	}
	
}
