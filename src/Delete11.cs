using UnityEngine;

public class Delete11 : MonoBehaviour {
	float deltaX;
	float deltaY;
	public Vector2 StartPoint;
	public Vector2 EndPoint;
	public float TheAngle;
	public bool Triger;
	// Update is called once per frame
	public void Update () {
		if(Triger){
			Triger = false;
			deltaX = StartPoint.x - EndPoint.x;
			deltaY = StartPoint.y - EndPoint.y;
			// Converts radians to degrees; for example, (0,0) to (-1,-1) gives 45.
			TheAngle = Mathf.Atan2(deltaY, deltaX) * 180 / Mathf.PI;
		}
	
	
	}
}
