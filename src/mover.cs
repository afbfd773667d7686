/*
 * Slides this object along its own x axis, speed units per second.
 */
using System;
using UnityEngine;

[Serializable]
public class mover : MonoBehaviour
{
	public float speed;
	public mover()
	{
		speed = 5;
	}
	
	public virtual void Update()
	{
		transform.Translate(new Vector3(speed,0,0) * Time.deltaTime);
	}
}
