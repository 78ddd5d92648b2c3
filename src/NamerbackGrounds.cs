using UnityEngine;

public class NamerbackGrounds : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Only this exact clone name is renamed; other names are left as they are.
		if (gameObject.name == "Background_0(Clone)") {
			gameObject.name = "Background_0";
		}
	}
}
