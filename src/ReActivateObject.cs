/*
 * The change coroutine reruns itself every three seconds until DobrjyObject is more than 30 units
 * ahead in x, then scales Son to 0.7.
 */
using UnityEngine;
using System.Collections;

public class ReActivateObject : MonoBehaviour {


public GameObject Son;

	IEnumerator change() {
		yield return new WaitForSeconds (3);

		if((StateManager.instanRef.DobrjyObject.transform.position.x -
		 gameObject.transform.position.x) > 30)
		{
			Son.transform.localScale = new Vector2(0.7f,0.7f);
		}

		else
		{
			StartCoroutine("change");

		}
	}




}
