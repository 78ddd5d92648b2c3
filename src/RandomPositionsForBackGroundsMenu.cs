/*
 * On Start, sets x to a random entry of Positions and keeps y; z becomes 0 because a Vector2 is
 * assigned.
 */
using UnityEngine;

public class RandomPositionsForBackGroundsMenu : MonoBehaviour {




	public float[] Positions;

	// Use this for initialization
	void Start () {

		transform.position = new Vector2(Positions[Random.Range(0,Positions.GetLength(0))],transform.position.y);
	
	}
	

}
