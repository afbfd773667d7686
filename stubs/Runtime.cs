// Plain stand-in for the Unity engine: application, screen, input, time, log, saved settings
// and resources. The host sets the screen and the pointer; there is no art, so every resource is
// a blank placeholder texture named by its path.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName { get; set; } = string.Empty;

		/// <summary>
		/// True once Quit was called, so the host can stop.
		/// </summary>
		public static bool quit { get; internal set; }

		/// <summary>
		/// Takes effect at the end of the frame: every object goes and the host's loader builds
		/// the level. A level that doesn't exist is logged and the current one stays.
		/// </summary>
		public static void LoadLevel(string name)
		{
			if (Engine.Levels != null && Array.IndexOf(Engine.Levels, name) < 0)
			{
				Debug.Log("Level '" + name + "' couldn't be loaded: it is not one of the game's levels");
				return;
			}
			Engine.pendingLevel = name;
		}

		public static void Quit()
		{
			quit = true;
		}
	}

	public enum ScreenOrientation
	{
		LandscapeLeft = 3,
		Landscape = 3,
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 800;
		public static ScreenOrientation orientation;
	}

	/// <summary>
	/// The host sets mousePosition (screen pixels, origin bottom-left) and buttonHeld.
	/// </summary>
	public static class Input
	{
		public static Vector3 mousePosition { get; set; }
		public static bool buttonHeld;
		static bool wasHeld;
		static Vector3 lastPosition;

		public static bool GetMouseButton(int button)
		{
			return button == 0 && buttonHeld;
		}

		public static bool GetMouseButtonDown(int button)
		{
			return GetMouseButton(button) && !wasHeld;
		}

		/// <summary>
		/// "Mouse X" and "Mouse Y": the pointer's movement since the last frame, times 0.1.
		/// </summary>
		public static float GetAxis(string axisName)
		{
			Vector3 moved = mousePosition - lastPosition;
			return axisName == "Mouse X" ? moved.x * 0.1f : axisName == "Mouse Y" ? moved.y * 0.1f : 0;
		}

		internal static void EndFrame()
		{
			wasHeld = buttonHeld;
			lastPosition = mousePosition;
		}

		internal static void Reset()
		{
			buttonHeld = wasHeld = false;
			mousePosition = lastPosition = new Vector3(0, 0, 0);
		}
	}

	public static class Time
	{
		public static float deltaTime
		{
			get { return 0.02f; }
		}

		public static float time
		{
			get { return (float)Engine.now; }
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message == null ? "Null" : message.ToString());
		}
	}

	/// <summary>
	/// Kept in memory.
	/// </summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, string> prefs = new Dictionary<string, string>();

		public static string GetString(string key, string defaultValue)
		{
			return prefs.TryGetValue(key, out string value) ? value : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			prefs[key] = value;
		}
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			return new Texture2D { name = path };
		}
	}
}
