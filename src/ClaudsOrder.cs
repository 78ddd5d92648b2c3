using UnityEngine;

/// <summary>
/// Gives each cloud a random sorting order between -10 and 9 so overlapping clouds stack
/// differently.
/// </summary>
public class ClaudsOrder : MonoBehaviour {

	// Use this for initialization
	void Start () {

		gameObject.GetComponent<SpriteRenderer>().sortingOrder = Random.Range (-10, 10);

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
