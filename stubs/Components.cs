// Plain stand-in for the Unity engine: the components that the scripts use (transform
// hierarchy, camera, box colliders and raycast, lights, particles, sound, textures, lines).
// Nothing is drawn or heard; each keeps the state that the scripts and the host read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Children follow their parent's position and rotation; position and rotation are world
	/// values.
	/// </summary>
	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		/// <summary>
		/// Setting the parent keeps the world position and rotation.
		/// </summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 worldPosition = position;
				Quaternion worldRotation = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = worldPosition;
				rotation = worldRotation;
			}
		}

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 forward
		{
			get { return rotation * Vector3.forward; }
		}

		/// <summary>
		/// Moves along the object's own axes.
		/// </summary>
		public void Translate(Vector3 translation)
		{
			position = position + rotation * translation;
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}

		/// <summary>
		/// A direct child by name, or null.
		/// </summary>
		public Transform FindChild(string name)
		{
			return children.Find(child => child.name == name);
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		/// <summary>
		/// The first active camera.
		/// </summary>
		public static Camera main
		{
			get { return Engine.Active<Camera>().Find(camera => camera.enabled); }
		}
	}

	/// <summary>
	/// An axis-aligned box of size at its object's world position.
	/// </summary>
	public class Collider : Component
	{
		public bool isTrigger;
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class Collision
	{
		public GameObject gameObject { get; }

		internal Collision(GameObject other)
		{
			gameObject = other;
		}
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public float distance { get; internal set; }
	}

	public static class Physics
	{
		/// <summary>
		/// The nearest collider box that the ray enters; a box holding the origin is skipped.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = default(RaycastHit);
			Vector3 unit = direction * (1 / direction.magnitude);
			foreach (Collider collider in Engine.Active<Collider>())
			{
				Vector3 low = collider.transform.position - collider.size * 0.5f;
				Vector3 high = collider.transform.position + collider.size * 0.5f;
				double enter = 0, leave = double.MaxValue;
				bool inside = true;
				for (int axis = 0; axis < 3; axis++)
				{
					double from = Axis(origin, axis), step = Axis(unit, axis), min = Axis(low, axis), max = Axis(high, axis);
					inside &= from > min && from < max;
					if (step == 0)
					{
						leave = from < min || from > max ? -1 : leave;
						continue;
					}
					double t1 = (min - from) / step, t2 = (max - from) / step;
					enter = Math.Max(enter, Math.Min(t1, t2));
					leave = Math.Min(leave, Math.Max(t1, t2));
				}
				if (!inside && enter <= leave && (hitInfo.collider == null || enter < hitInfo.distance))
				{
					hitInfo.collider = collider;
					hitInfo.distance = (float)enter;
				}
			}
			return hitInfo.collider != null;
		}

		static float Axis(Vector3 v, int axis)
		{
			return axis == 0 ? v.x : axis == 1 ? v.y : v.z;
		}
	}

	public class Light : Behaviour
	{
		public float spotAngle = 30;
		public float range = 10;
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play(bool withChildren)
		{
			Set(true, withChildren);
		}

		public void Stop(bool withChildren)
		{
			Set(false, withChildren);
		}

		void Set(bool playing, bool withChildren)
		{
			foreach (GameObject part in withChildren ? gameObject.Family() : new[] { gameObject })
			{
				foreach (ParticleSystem system in part.components.FindAll(c => c is ParticleSystem))
				{
					system.isPlaying = playing;
				}
			}
		}
	}

	/// <summary>
	/// Keeps every clip it was asked to play, in order.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public List<AudioClip> played = new List<AudioClip>();

		public void PlayOneShot(AudioClip clip)
		{
			played.Add(clip);
		}

		internal override void Copied()
		{
			played = new List<AudioClip>();
		}
	}

	public class AudioClip : Object
	{
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class LineRenderer : Renderer
	{
		public bool useWorldSpace = true;
		public Vector3[] positions = new Vector3[0];

		public void SetVertexCount(int count)
		{
			Array.Resize(ref positions, count);
		}

		public void SetPosition(int index, Vector3 position)
		{
			positions[index] = position;
		}

		internal override void Copied()
		{
			positions = (Vector3[])positions.Clone();
		}
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	/// <summary>
	/// pixelInset is in screen pixels, origin bottom-left; the frame loop sends OnMouseEnter,
	/// OnMouseDown and OnMouseExit from the pointer.
	/// </summary>
	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
	}
}
