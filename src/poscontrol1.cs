/*
 * Every frame, logs the world positions of children cubelast1_side1 and cubelast1_side2, then pins
 * them: the first takes x from the scene object side1, the second takes z from the scene object
 * side2, and both copy their remaining coordinates from this object's position.
 */
using System;
using Boo.Lang.Runtime;

[Serializable]
public class poscontrol1 : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		// Logging runs before the snapping, so it reports where the children sat before this
		// frame's moves.
		UnityEngine.Debug.Log(RuntimeServices.op_Addition("Side1", transform.FindChild("cubelast1_side1").position));
		UnityEngine.Debug.Log(RuntimeServices.op_Addition("Side2", transform.FindChild("cubelast1_side2").position));
		// Example: this object at (1, 2, 3), side1 at x 7 and side2 at z 9 give children (7, 2, 3)
		// and (1, 2, 9).
		float selfX = transform.position.x;
		float selfY = transform.position.y;
		float selfZ = transform.position.z;
		float side1X = UnityEngine.GameObject.Find("side1").transform.position.x;
		float side2Z = UnityEngine.GameObject.Find("side2").transform.position.z;

		// Vector3 is a struct, so each coordinate is edited on a copy and then assigned back.
		UnityEngine.Vector3 position = transform.gameObject.transform.FindChild("cubelast1_side1").position;
		position.x = side1X;
		transform.gameObject.transform.FindChild("cubelast1_side1").position = position;

		position = transform.gameObject.transform.FindChild("cubelast1_side1").position;
		position.y = selfY;
		transform.gameObject.transform.FindChild("cubelast1_side1").position = position;

		position = transform.gameObject.transform.FindChild("cubelast1_side1").position;
		position.z = selfZ;
		transform.gameObject.transform.FindChild("cubelast1_side1").position = position;

		position = transform.gameObject.transform.FindChild("cubelast1_side2").position;
		position.x = selfX;
		transform.gameObject.transform.FindChild("cubelast1_side2").position = position;

		position = transform.gameObject.transform.FindChild("cubelast1_side2").position;
		position.y = selfY;
		transform.gameObject.transform.FindChild("cubelast1_side2").position = position;

		position = transform.gameObject.transform.FindChild("cubelast1_side2").position;
		position.z = side2Z;
		transform.gameObject.transform.FindChild("cubelast1_side2").position = position;
	}
}
