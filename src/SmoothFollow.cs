using UnityEngine;

/// <summary>
/// The camera follows the runner: x at once, y smoothly. GoingUpca lets it rise with him;
/// GoingDownca lets it sink below the height it started at (so a fall into a hole is not followed).
/// On a rope it keeps to the rope (PosForCameraInRope) and holds its x while CameraStopInX; it
/// zooms in while ZoomForDeath and snaps back to the runner after a continue (NewRelivingForCam).
/// </summary>
public class SmoothFollow : MonoBehaviour
{
	public bool GoingUpca = true;
	public bool GoingDownca;
	public float heightDamping = 3f;
	public float zoomDamping = 2f;
	public float deathFieldOfView = 40f;
	// The screen shape the scenes were laid out for.
	public float designAspect = 16f / 9f;

	private Camera cam;
	private Vector3 offset;
	private float restY;
	private float designFieldOfView;
	private float normalFieldOfView;

	void Awake()
	{
		cam = GetComponent<Camera>();
		designFieldOfView = cam.fieldOfView;
		normalFieldOfView = cam.fieldOfView;
	}

	void Start()
	{
		offset = transform.position - StateManager.instanRef.DobrjyObject.transform.position;
		restY = transform.position.y;
	}

	// Keeps the width the scenes were made for on any screen shape.
	public void FixTheSize()
	{
		float aspect = (float)Screen.width / Screen.height;
		float halfHeight = Mathf.Tan(designFieldOfView * 0.5f * Mathf.Deg2Rad) * designAspect / aspect;
		normalFieldOfView = 2f * Mathf.Atan(halfHeight) * Mathf.Rad2Deg;
		cam.fieldOfView = normalFieldOfView;
	}

	void LateUpdate()
	{
		MovementController movem = StateManager.instanRef.DobrjyMovem;
		Vector3 target = StateManager.instanRef.DobrjyObject.transform.position;
		if (movem.IsStuckRope)
		{
			target = new Vector3(StateManager.instanRef.PosForCameraInRope.x, StateManager.instanRef.PosForCameraInRope.y, target.z);
		}
		Vector3 pos = transform.position;
		if (!StateManager.instanRef.CameraStopInX)
		{
			pos.x = target.x + offset.x;
		}
		float wantedY = target.y + offset.y;
		if (!GoingUpca && wantedY > pos.y)
		{
			wantedY = pos.y;
		}
		if (!GoingDownca && wantedY < restY)
		{
			wantedY = restY;
		}
		if (movem.NewRelivingForCam)
		{
			pos.y = wantedY;
			movem.NewRelivingForCam = false;
		}
		else
		{
			pos.y = Mathf.Lerp(pos.y, wantedY, heightDamping * Time.deltaTime);
		}
		transform.position = pos;
		float wantedFieldOfView = StateManager.instanRef.ZoomForDeath ? deathFieldOfView : normalFieldOfView;
		cam.fieldOfView = Mathf.Lerp(cam.fieldOfView, wantedFieldOfView, zoomDamping * Time.deltaTime);
	}
}
