/*
 * Turns mouse or touch drags into camera moves around the floor object while neither joystick flag
 * is set: sideways drags orbit and vertical drags zoom. The first frame of a press only starts
 * dragging, and releasing the button ends it.
 */
using UnityEngine;

public class CameraControl : MonoBehaviour 
{
	Plane groundPlane;
	
	// Use this for initialization
	void Start () 
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		GameObject thePlane = GameObject.Find ("Plane_floor");
		groundPlane = new Plane (thePlane.transform.position, new Vector3 (10 ,0,10));
	}

	bool dragging = false;
	Vector3 mouseDownPos;
	Vector3 dragVector;
	
	// Update is called once per frame
	void Update () 
	{
		// All drag handling is skipped while either joystick flag is set, so the camera ignores
		// those presses.
		if(!rightjoystick.onclickright && !leftjoystick.onclickleft)
		{
		if(Input.GetMouseButton(0))
		{
			if(dragging)
			{
				// The larger axis wins, so a diagonal drag either orbits or zooms, never both in
				// one frame.
				if(Mathf.Abs(Input.GetAxis("Mouse X"))> Mathf.Abs(Input.GetAxis("Mouse Y")))
				{
					if(Input.GetAxis("Mouse X") >0)
					{
						// Each frame turns a fixed 5 degrees, however fast the drag is.
						Camera.main.transform.RotateAround(GameObject.Find("Plane_floor").transform.position,
						                                   Vector3.up,5f);
					}
					else if(Input.GetAxis("Mouse X") <0)
					{
						Camera.main.transform.RotateAround(GameObject.Find("Plane_floor").transform.position,
						                                   Vector3.up,-5f);
					}
				}
				else
				{
					if(Input.GetAxis("Mouse Y") >0)
					{
						// Zooming in stops before the view closes or the camera reaches the floor.
						if(Camera.main.fieldOfView > 1 && Camera.main.transform.position.y - 0.1f > GameObject.Find("Plane_floor").transform.position.y)
						{
							// Each step narrows the field of view by 0.4 and lowers the camera by
							// 0.1, so 60 becomes 59.6.
							Camera.main.fieldOfView= Camera.main.fieldOfView -0.4f;
							Camera.main.transform.position =new Vector3(Camera.main.transform.position.x + 0.02f,
							                                            Camera.main.transform.position.y - 0.1f,
							                                            Camera.main.transform.position.z
							                                            );
						}
					}
					else if (Input.GetAxis("Mouse Y") <0)
					{	
						// Zooming out is capped at height 50.
						if(Camera.main.transform.position.y < 50)
						{
							Camera.main.transform.position =new Vector3(Camera.main.transform.position.x - 0.02f,
							                                            Camera.main.transform.position.y + 0.1f,
							                                            Camera.main.transform.position.z
							                                            );
							Camera.main.fieldOfView= Camera.main.fieldOfView +0.4f;
						}
					}
				}
			}
			else if(Input.GetMouseButtonDown(0))
			{
				// No move happens on this frame, so its mouse delta is ignored.
				dragging = true;
			}
		}
		else{
			dragging =false;
		}
		}
	}
}
