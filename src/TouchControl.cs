/*
 * Holds three assignable touch-control objects; its Awake and Update are empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class TouchControl : MonoBehaviour
{	
	public GameObject touchControlA;
	public GameObject touchControlB;
	public GameObject touchControlC;

	void Awake()
	{

	}

	void Update()
	{
		
	}
}
