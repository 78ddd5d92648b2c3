/*
 * Keeps a mesh collider in step with the mesh filter on the same object, and lets other code turn
 * the collider on or off. It also runs in edit mode.
 */
using UnityEngine;

[ExecuteInEditMode]
public class DamasColliderManager : MonoBehaviour {
	public MeshCollider colider;
	public MeshFilter Meshi;

	void Start () {
		Meshi = gameObject.GetComponent<MeshFilter> ();
		colider = gameObject.GetComponent<MeshCollider> ();
	}

	/// <summary>
	/// Copies the filter's current mesh into the collider, so it must be called after any mesh
	/// swap.
	/// </summary>
	public void MeshColliders(){
		colider.sharedMesh = Meshi.mesh;
	}

	public void EnableColliders(){
		if(!colider.enabled){
			colider.enabled = true;
		}
	}
	public void DisableColliders(){
		if(colider.enabled){
			colider.enabled = false;
		}
	}
}
