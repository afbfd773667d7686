// Plain stand-in for the Unity engine: the immediate-mode GUI. Nothing is drawn; every control of
// the frame is kept in order so the host can show the screen and a test can read it. A button is
// true in the frame the mouse button goes down inside it (GUI coordinates, origin top-left).
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TextAnchor
	{
		MiddleLeft = 3,
	}

	public class GUIStyle
	{
		public int fontSize;
		public bool wordWrap;
		public TextAnchor alignment;

		public GUIStyle()
		{
		}

		public GUIStyle(GUIStyle other)
		{
			fontSize = other.fontSize;
			wordWrap = other.wordWrap;
			alignment = other.alignment;
		}
	}

	public class GUISkin : Object
	{
		public GUIStyle box = new GUIStyle();
		public GUIStyle button = new GUIStyle();
	}

	/// <summary>
	/// One control drawn in the frame: its kind, rect and text or texture name.
	/// </summary>
	public class GUIControl
	{
		public readonly string kind;
		public readonly Rect rect;
		public readonly string content;

		internal GUIControl(string kind, Rect rect, string content)
		{
			this.kind = kind;
			this.rect = rect;
			this.content = content;
		}

		public override string ToString()
		{
			return kind + " " + rect + " " + (content ?? "(none)");
		}
	}

	public static class GUI
	{
		static readonly GUISkin defaultSkin = new GUISkin();
		static GUISkin current;
		public static readonly List<GUIControl> controls = new List<GUIControl>();

		/// <summary>
		/// Setting null gives back the default skin.
		/// </summary>
		public static GUISkin skin
		{
			get { return current ?? defaultSkin; }
			set { current = value; }
		}

		public static bool Button(Rect position, string text) { return Draw("Button", position, text, Input.GetMouseButtonDown(0)); }
		public static bool Button(Rect position, Texture image) { return Draw("Button", position, Name(image), Input.GetMouseButtonDown(0)); }
		public static bool Button(Rect position, string text, GUIStyle style) { return Draw("Button", position, text, Input.GetMouseButtonDown(0)); }
		public static bool RepeatButton(Rect position, Texture image) { return Draw("RepeatButton", position, Name(image), Input.GetMouseButton(0)); }
		public static void Label(Rect position, string text) { Draw("Label", position, text, false); }
		public static void Label(Rect position, Texture image) { Draw("Label", position, Name(image), false); }
		public static void Box(Rect position, string text) { Draw("Box", position, text, false); }
		public static void Box(Rect position, Texture image) { Draw("Box", position, Name(image), false); }

		static string Name(Texture image)
		{
			return image ? image.name : null;
		}

		static bool Draw(string kind, Rect position, string content, bool pressed)
		{
			controls.Add(new GUIControl(kind, position, content));
			return pressed && position.Contains(new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0));
		}
	}
}
