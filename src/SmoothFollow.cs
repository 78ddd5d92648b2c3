using UnityEngine;

/// <summary>
/// The camera follows the runner: x at once, y smoothly. GoingUpca lets it rise with him;
/// GoingDownca lets it sink below the height it started at (so a fall into a hole is not followed).
/// On a rope it keeps to the rope (PosForCameraInRope) and holds its x while CameraStopInX; it
/// zooms in while ZoomForDeath and snaps back to the runner after a continue (NewRelivingForCam).
/// The field of view is the scripts' own otherwise.
/// </summary>
public class SmoothFollow : MonoBehaviour
{
	public bool GoingUpca = true;
	public bool GoingDownca;
	public float heightDamping = 3f;
	public float zoomDamping = 2f;
	public float deathFieldOfView = 25f;
	// The screen shape the scenes were laid out for.
	public float designAspect = 16f / 9f;

	private Camera cam;
	private Vector3 offset;
	private float restY;
	private float designFieldOfView;
	private float foundFieldOfView, zoomedFieldOfView;
	private bool zooming;

	void Awake()
	{
		cam = GetComponent<Camera>();
		designFieldOfView = cam.fieldOfView;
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
		cam.fieldOfView = 2f * Mathf.Atan(halfHeight) * Mathf.Rad2Deg;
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
		// The field of view the scripts set holds; the death zoom gives it back when it ends.
		if (StateManager.instanRef.ZoomForDeath)
		{
			if (!zooming)
			{
				zooming = true;
				foundFieldOfView = cam.fieldOfView;
			}
			cam.fieldOfView = zoomedFieldOfView = Mathf.Lerp(cam.fieldOfView, deathFieldOfView, zoomDamping * Time.deltaTime);
		}
		else if (zooming)
		{
			zooming = false;
			// Unless a script has set another since (the menu's, after a replay).
			if (cam.fieldOfView == zoomedFieldOfView)
			{
				cam.fieldOfView = foundFieldOfView;
			}
		}
	}
}
