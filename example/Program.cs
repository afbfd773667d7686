// The start: a short host that does the engine's part on the stand-in in ../stubs. It builds each
// level's objects as its scene would, then turns each argument "x,y" (GUI pixels, origin top-left)
// into a tap and prints the loaded level and the controls drawn in the last frame.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Screen.width = 1280;
		Screen.height = 800;
		Engine.LevelLoader = BuildLevel;
		Application.LoadLevel("intro");
		Engine.RunFrame();
		Engine.RunFrame();
		Show();
		foreach (string tap in args)
		{
			if (Application.quit)
			{
				break;
			}
			string[] point = tap.Split(',');
			Input.mousePosition = new Vector3(float.Parse(point[0], CultureInfo.InvariantCulture), Screen.height - float.Parse(point[1], CultureInfo.InvariantCulture), 0);
			Input.buttonHeld = true;
			Engine.RunFrame();
			Input.buttonHeld = false;
			for (int i = 0; i < 4; i++)
			{
				Engine.RunFrame();
			}
			Show();
		}
		Console.WriteLine(Application.quit ? "== quit" : "== end");
	}

	static void Show()
	{
		Console.WriteLine("== level " + Application.loadedLevelName);
		foreach (GUIControl control in GUI.controls)
		{
			Console.WriteLine("   " + control);
		}
	}

	/// <summary>
	/// The objects of each level's scene, with the values its Inspector holds.
	/// </summary>
	public static void BuildLevel(string level)
	{
		if (level == "intro")
		{
			new GameObject("Menu").AddComponent<introscript>();
		}
		else if (level == "challanges")
		{
			new GameObject("Menu").AddComponent<challangesscript>().pageNumber = 1;
		}
		else
		{
			GameObject camera = new GameObject("Main Camera");
			camera.AddComponent<Camera>();
			camera.AddComponent<CameraControl>();
			new GameObject("Plane_floor");
			new GameObject("GameCheck").AddComponent<GameCheck>();
			Joystick<leftjoystick>("leftjoystick");
			Joystick<rightjoystick>("rightjoystick");
		}
	}

	static void Joystick<T>(string name) where T : MonoBehaviour, new()
	{
		GameObject stick = new GameObject(name);
		stick.AddComponent<GUITexture>();
		stick.AddComponent<AudioSource>();
		new GameObject("circle").AddComponent<GUITexture>().transform.parent = stick.transform;
		stick.AddComponent<T>();
	}
}
