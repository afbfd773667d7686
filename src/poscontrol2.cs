/*
 * Every frame, logs the world positions of children cubelast2_side1 and cubelast2_side2, then
 * repositions them: the first gets x from the scene object side1, the second gets z from the scene
 * object side2, and each takes its other two coordinates from this object.
 */
using System;
using Boo.Lang.Runtime;

[Serializable]
public class poscontrol2 : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		// These logs come before the repositioning, so they show positions before this frame's
		// changes.
		UnityEngine.Debug.Log(RuntimeServices.op_Addition("Side1", transform.FindChild("cubelast2_side1").position));
		UnityEngine.Debug.Log(RuntimeServices.op_Addition("Side2", transform.FindChild("cubelast2_side2").position));
		// Example: with this object at (4, 0, 5), side1 at x -2 and side2 at z 8, the children end
		// at (-2, 0, 5) and (4, 0, 8).
		float selfX = transform.position.x;
		float selfY = transform.position.y;
		float selfZ = transform.position.z;
		float side1X = UnityEngine.GameObject.Find("side1").transform.position.x;
		float side2Z = UnityEngine.GameObject.Find("side2").transform.position.z;

		// A struct copy is read, one coordinate replaced, and the whole vector written back.
		UnityEngine.Vector3 position = transform.gameObject.transform.FindChild("cubelast2_side1").position;
		position.x = side1X;
		transform.gameObject.transform.FindChild("cubelast2_side1").position = position;

		position = transform.gameObject.transform.FindChild("cubelast2_side1").position;
		position.y = selfY;
		transform.gameObject.transform.FindChild("cubelast2_side1").position = position;

		position = transform.gameObject.transform.FindChild("cubelast2_side1").position;
		position.z = selfZ;
		transform.gameObject.transform.FindChild("cubelast2_side1").position = position;

		position = transform.gameObject.transform.FindChild("cubelast2_side2").position;
		position.x = selfX;
		transform.gameObject.transform.FindChild("cubelast2_side2").position = position;

		position = transform.gameObject.transform.FindChild("cubelast2_side2").position;
		position.y = selfY;
		transform.gameObject.transform.FindChild("cubelast2_side2").position = position;

		position = transform.gameObject.transform.FindChild("cubelast2_side2").position;
		position.z = side2Z;
		transform.gameObject.transform.FindChild("cubelast2_side2").position = position;
	}
}
