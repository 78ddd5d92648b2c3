using UnityEngine;

public class OldDamasAdd : MonoBehaviour
{
	public RoadLists roadList;

	// Use this for initialization
	void Start()
	{
		if(roadList == null)
		{
			roadList = GameObject.FindGameObjectWithTag("RoadList").GetComponent<RoadLists>();
		}
	}
void OnEnable()
{
	// A piece whose parent is not named "OldDamas" loses this component, so it never joins the
	// OldDamas pool.
	if(transform.parent.name != "OldDamas")
	{
		DestroyImmediate(this);
	}
}
	/// <summary>
	/// Switching off returns this piece to OldDamas once; a piece outside "OldDamas", whose
	/// component is being destroyed, is not returned.
	/// </summary>
	void OnDisable()
	{
		if(transform.parent.name == "OldDamas" && !roadList.OldDamas.Contains(this.gameObject))
		{
			roadList.OldDamas.Add(this.gameObject);
		}
	}
}
public class OldDamasAdd1 : MonoBehaviour
{
	public RoadLists roadList;

	// Use this for initialization
	void Start()
	{
		if(roadList == null)
		{
			roadList = GameObject.FindGameObjectWithTag("RoadList").GetComponent<RoadLists>();
		}
	}
void OnEnable()
{
	// The same parent-name rule drops this component from pieces outside "OldDamas".
	if(transform.parent.name != "OldDamas")
	{
		DestroyImmediate(this);
	}
}
	/// <summary>
	/// This returns the piece to OldDamasFor1, skipping it if already listed or outside "OldDamas".
	/// </summary>
	void OnDisable()
	{
		if(transform.parent.name == "OldDamas" && !roadList.OldDamasFor1.Contains(this.gameObject))
		{
			roadList.OldDamasFor1.Add(this.gameObject);
		}
	}
}
public class OldDamasAdd3 : MonoBehaviour
{
	public RoadLists roadList;

	// Use this for initialization
	void Start()
	{
		if(roadList == null)
		{
			roadList = GameObject.FindGameObjectWithTag("RoadList").GetComponent<RoadLists>();
		}
	}
void OnEnable()
{
	// The same parent-name rule drops this component from pieces outside "OldDamas".
	if(transform.parent.name != "OldDamas")
	{
		DestroyImmediate(this);
	}
}
	/// <summary>
	/// This returns the piece to OldDamasFor3, skipping it if already listed or outside "OldDamas".
	/// </summary>
	void OnDisable()
	{
		if(transform.parent.name == "OldDamas" && !roadList.OldDamasFor3.Contains(this.gameObject))
		{
			roadList.OldDamasFor3.Add(this.gameObject);
		}
	}
}
