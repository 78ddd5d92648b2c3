using UnityEngine;

public class SecGroundGenerator : MonoBehaviour {


public GameObject son;


public bool Enable;
public bool Disable;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	/// <summary>
	/// Only Player-tagged colliders count. With both flags set, Disable runs last and son ends
	/// inactive.
	/// </summary>
	void OnTriggerEnter2D (Collider2D other)
	{


		if (other.gameObject.tag == "Player" && Enable)
		{
			son.SetActive(true);
		}


		if (other.gameObject.tag == "Player" && Disable)
		{
			son.SetActive(false);
		}

	}
}
