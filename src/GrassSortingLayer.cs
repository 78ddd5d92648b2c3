/*
 * On each enable, also in the editor, sets a back sorting layer from z: BackObstacles2 above 0.5,
 * BackObstacles1 below -0.5, otherwise unchanged.
 */
using UnityEngine;

[ExecuteInEditMode]
public class GrassSortingLayer : MonoBehaviour
{
	public SpriteRenderer Rendery;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	void OnEnable ()
	{
		if (gameObject.transform.position.z > 0.5f)
			Rendery.sortingLayerName = "BackObstacles2";
		else if(gameObject.transform.position.z < -0.5f)
		{
			Rendery.sortingLayerName = "BackObstacles1";
		}
	}
}
