/*
 * Three named axes, X, Y and Z, numbered zero to two.
 */
using System;

[Serializable]
public enum ConstraintAxis : int
{
	X = 0,
	Y = 1,
	Z = 2,
}
