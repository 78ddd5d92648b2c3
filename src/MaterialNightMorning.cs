using UnityEngine;

/// <summary>
/// This class holds only a mesh reference.
/// </summary>
[ExecuteInEditMode]
public class MaterialNightMorning : MonoBehaviour 
{
	public Mesh TheMesh;
	// Use this for initialization
	void Awake () 
	{
	}

}
