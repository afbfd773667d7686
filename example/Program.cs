// The start: a short host that does the engine's part on the stand-in in ../stubs. It builds each
// level's objects as its scene would, then turns each argument into the player's input: "x,y" a
// tap, "x1,y1-x2,y2" a drag (GUI pixels, origin top-left), and a path such as
// "A_Cube/Cube/SubCube2" a click on that object. After each it prints the loaded level, the
// controls drawn in the last frame, and the selected piece with the cells of its sub-cubes.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// The levels the game holds: the menus, the tutorial and the twelve challenges.
	/// </summary>
	public static readonly string[] Levels = { "intro", "challanges", "howtoplay", "cube", "bear", "space shuttle", "snake", "tunnel", "dog", "chair", "angel", "lion", "airplane", "elephant", "arrow" };

	/// <summary>
	/// The cells of the seven pieces of GameCheck.ComponentList as the level scenes lay them out,
	/// resting on the floor and apart on the board; the first cell is SubCube1, the pivot of turns.
	/// </summary>
	static readonly Vector3[][] PieceCells = {
		new[] { new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(0, 0, 1), new Vector3(1, 1, 0) },
		new[] { new Vector3(4, 0, 0), new Vector3(5, 0, 0), new Vector3(4, 0, 1), new Vector3(4, 1, 1) },
		new[] { new Vector3(7, 0, 0), new Vector3(8, 0, 0), new Vector3(9, 0, 0), new Vector3(7, 0, 1) },
		new[] { new Vector3(0, 0, 4), new Vector3(1, 0, 4), new Vector3(0, 0, 5), new Vector3(0, 1, 4) },
		new[] { new Vector3(4, 0, 4), new Vector3(5, 0, 4), new Vector3(6, 0, 4), new Vector3(5, 0, 5) },
		new[] { new Vector3(8, 0, 4), new Vector3(9, 0, 4), new Vector3(8, 0, 5) },
		new[] { new Vector3(0, 0, 8), new Vector3(1, 0, 8), new Vector3(1, 0, 9), new Vector3(2, 0, 9) },
	};

	public static void Main(string[] args)
	{
		Screen.width = 1280;
		Screen.height = 800;
		Engine.LevelLoader = BuildLevel;
		Engine.Levels = Levels;
		Application.LoadLevel("intro");
		Engine.RunFrame();
		Engine.RunFrame();
		Show();
		foreach (string input in args)
		{
			if (Application.quit)
			{
				break;
			}
			if (!input.Contains(","))
			{
				GameObject clicked = GameObject.Find(input);
				if (clicked)
				{
					clicked.SendMessage("OnMouseDown");
				}
			}
			else
			{
				string[] points = input.Split('-');
				Vector3 from = Point(points[0]), to = Point(points[points.Length - 1]);
				Input.mousePosition = from;
				Input.buttonHeld = true;
				Engine.RunFrame();
				while ((to - Input.mousePosition).magnitude > 0)
				{
					Vector3 left = to - Input.mousePosition;
					Input.mousePosition = left.magnitude > 20 ? Input.mousePosition + left * (20 / left.magnitude) : to;
					Engine.RunFrame();
				}
				Input.buttonHeld = false;
			}
			for (int i = 0; i < 15; i++)
			{
				Engine.RunFrame();
			}
			Show();
		}
		Console.WriteLine(Application.quit ? "== quit" : "== end");
	}

	/// <summary>
	/// "x,y" in GUI pixels as a pointer position in screen pixels (origin bottom-left).
	/// </summary>
	static Vector3 Point(string text)
	{
		string[] point = text.Split(',');
		return new Vector3(float.Parse(point[0], CultureInfo.InvariantCulture), Screen.height - float.Parse(point[1], CultureInfo.InvariantCulture), 0);
	}

	static void Show()
	{
		Console.WriteLine("== level " + Application.loadedLevelName);
		foreach (GUIControl control in GUI.controls)
		{
			Console.WriteLine("   " + control);
		}
		if (mainclickeventhandler.clicked != null)
		{
			string cells = string.Empty;
			for (int index = 1; GameObject.Find(mainclickeventhandler.clicked + "/Cube/SubCube" + index); index++)
			{
				cells += " " + GameObject.Find(mainclickeventhandler.clicked + "/Cube/SubCube" + index).transform.position;
			}
			Console.WriteLine("== selected " + mainclickeventhandler.clicked + ":" + cells);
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
			// The floor's box lies under the board, its top face at y = -0.5: a sub-cube resting at
			// y = 0 only touches it, one pushed lower enters it.
			GameObject floor = new GameObject("Plane_floor");
			floor.transform.position = new Vector3(4.5f, -1, 4.5f);
			floor.AddComponent<Collider>().size = new Vector3(10, 1, 10);
			floor.AddComponent<collidereventhandler>();
			new GameObject("GameCheck").AddComponent<GameCheck>();
			Joystick<leftjoystick>("leftjoystick");
			Joystick<rightjoystick>("rightjoystick");
			for (int i = 0; i < PieceCells.Length; i++)
			{
				Piece(GameCheck.ComponentList[i], PieceCells[i]);
			}
		}
	}

	static void Joystick<T>(string name) where T : MonoBehaviour, new()
	{
		GameObject stick = new GameObject(name);
		stick.AddComponent<GUITexture>();
		stick.AddComponent<AudioSource>();
		new GameObject("circle").AddComponent<GUITexture>().transform.parent = stick.transform;
		dynamic joystick = stick.AddComponent<T>();
		joystick.sparkle = new AudioClip { name = "sparkle" };
		joystick.collide = new AudioClip { name = "collide" };
	}

	/// <summary>
	/// A piece: &lt;name&gt;/Cube/SubCube1..n at the given cells with colliders, renderers and
	/// mainclickeventhandler, Smoke and Sparkle under Cube, and the ghost
	/// &lt;name&gt;/Cube_temp/SubCube1..n on the same cells with trigger colliders and
	/// collidereventhandler.
	/// </summary>
	static void Piece(string name, Vector3[] cells)
	{
		GameObject piece = new GameObject(name);
		Transform cube = Child(piece.transform, "Cube");
		Transform ghost = Child(piece.transform, "Cube_temp");
		Child(cube, "Smoke").gameObject.AddComponent<ParticleSystem>();
		Child(cube, "Sparkle").gameObject.AddComponent<ParticleSystem>();
		for (int i = 0; i < cells.Length; i++)
		{
			Transform real = Child(cube, "SubCube" + (i + 1));
			real.position = cells[i];
			real.gameObject.AddComponent<Collider>();
			real.gameObject.AddComponent<Renderer>();
			real.gameObject.AddComponent<mainclickeventhandler>();
			Transform probe = Child(ghost, "SubCube" + (i + 1));
			probe.position = cells[i];
			probe.gameObject.AddComponent<Collider>().isTrigger = true;
			probe.gameObject.AddComponent<collidereventhandler>();
		}
	}

	public static Transform Child(Transform parent, string name)
	{
		Transform child = new GameObject(name).transform;
		child.parent = parent;
		return child;
	}
}
