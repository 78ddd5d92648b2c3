/*
 * Check sets the local x of each listed transform to zero and keeps its y and z.
 */
using UnityEngine;

public class PositionOfBackViewZero : MonoBehaviour
{


	public Transform[] TheList;

	// Use this for initialization
	void Start()
	{

	}

	public void Check()
	{

		foreach (Transform child in TheList)
		{
			if (child.localPosition.x != 0)
			{

				child.localPosition = new Vector3(0, child.localPosition.y, child.localPosition.z);

			}
		}




	}
}
