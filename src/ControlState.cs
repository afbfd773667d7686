/*
 * Touch and camera control states, numbered zero through six.
 */
using System;
using UnityEngine;

[Serializable]
public enum ControlState : int
{
	WaitingForFirstTouch = 0,
	WaitingForSecondTouch = 1,
	MovingCharacter = 2,
	WaitingForMovement = 3,
	ZoomingCamera = 4,
	RotatingCamera = 5,
	WaitingForNoFingers = 6,
}
