using UnityEngine;

public class NamerForGrounds : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Only this exact clone name is renamed; other names are left as they are.
		if (gameObject.name == "Foreground(Clone)") {
			gameObject.name = "Foreground";
		}
	}
}
