// Plain stand-in for the Unity engine: the vector, rotation, rectangle and math types that the
// scripts use, written from their calls.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public float magnitude
		{
			get { return (float)Math.Sqrt(x * x + y * y + z * z); }
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			Vector3 unit = axis * (1 / axis.magnitude);
			double half = angle * Math.PI / 360;
			float sin = (float)Math.Sin(half);
			return new Quaternion(unit.x * sin, unit.y * sin, unit.z * sin, (float)Math.Cos(half));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			Quaternion turned = rotation * new Quaternion(point.x, point.y, point.z, 0) * Inverse(rotation);
			return new Vector3(turned.x, turned.y, turned.z);
		}

		internal static Quaternion Inverse(Quaternion rotation)
		{
			return new Quaternion(-rotation.x, -rotation.y, -rotation.z, rotation.w);
		}

		/// <summary>
		/// Degrees in 0..360 as Unity reads them: y is the yaw of the forward axis about world up,
		/// x the pitch below the horizon, z the roll.
		/// </summary>
		public Vector3 eulerAngles
		{
			get
			{
				Vector3 front = this * Vector3.forward;
				Vector3 right = this * new Vector3(1, 0, 0);
				Vector3 top = this * Vector3.up;
				return new Vector3(Degrees(Math.Asin(Math.Max(-1, Math.Min(1, -front.y)))), Degrees(Math.Atan2(front.x, front.z)), Degrees(Math.Atan2(right.y, top.y)));
			}
		}

		static float Degrees(double radians)
		{
			float degrees = (float)((radians * 180 / Math.PI + 360) % 360);
			return degrees >= 360 ? 0 : degrees;
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector3 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "(x:{0:0.##}, y:{1:0.##}, width:{2:0.##}, height:{3:0.##})", x, y, width, height);
		}
	}

	public struct Plane
	{
		readonly Vector3 normal;
		readonly Vector3 point;

		/// <summary>
		/// This stub stores the normal and point exactly as given, whereas Unity normalizes the
		/// normal and keeps a distance from the origin instead of the point.
		/// </summary>
		public Plane(Vector3 inNormal, Vector3 inPoint)
		{
			normal = inNormal;
			point = inPoint;
		}
	}

	public static class Mathf
	{
		public const float PI = (float)Math.PI;

		public static float Abs(float f) { return Math.Abs(f); }

		/// <summary>
		/// A .5 goes to the even neighbour.
		/// </summary>
		public static float Round(float f) { return (float)Math.Round(f, MidpointRounding.ToEven); }

		public static float Pow(float f, float p) { return (float)Math.Pow(f, p); }

		public static float Atan(float f) { return (float)Math.Atan(f); }
	}
}
