// The host's part for the tests: a fresh engine for each test, frames, and taps and drags given
// in GUI pixels (origin top-left), as a player's finger would give them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
	protected SceneTest()
	{
		Engine.Reset();
	}

	protected static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
		{
			Engine.RunFrame();
		}
	}

	protected static void PointAt(float x, float y)
	{
		Input.mousePosition = new Vector3(x, Screen.height - y, 0);
	}

	/// <summary>
	/// Button down for one frame, up for the next, and a few frames after.
	/// </summary>
	protected static void Tap(float x, float y)
	{
		PointAt(x, y);
		Input.buttonHeld = true;
		Engine.RunFrame();
		Input.buttonHeld = false;
		Frames(3);
	}

	/// <summary>
	/// A click on a 3D object, which the host delivers as the engine's picking would.
	/// </summary>
	protected static void Click(string path)
	{
		GameObject.Find(path).SendMessage("OnMouseDown");
	}

	/// <summary>
	/// Presses at (x, y), moves (dx, dy) a frame for the given number of frames, then lets go.
	/// </summary>
	protected static void Drag(float x, float y, float dx, float dy, int steps)
	{
		PointAt(x, y);
		Input.buttonHeld = true;
		Engine.RunFrame();
		for (int i = 1; i <= steps; i++)
		{
			PointAt(x + dx * i, y + dy * i);
			Engine.RunFrame();
		}
		Input.buttonHeld = false;
		Engine.RunFrame();
	}

	/// <summary>
	/// The level's objects as the start builds them (camera, floor, GameCheck, joysticks, pieces).
	/// </summary>
	protected static void Level(string name)
	{
		Application.loadedLevelName = name;
		Program.BuildLevel(name);
	}

	protected static Vector3 At(string path)
	{
		return GameObject.Find(path).transform.position;
	}

	protected static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.True((expected - actual).magnitude < 0.01f, "expected " + expected + " but was " + actual);
	}

	/// <summary>
	/// Puts the level's sub-cubes, each real one with its ghost, on the given cells in turn: the
	/// pieces in GameCheck.ComponentList's order, each from SubCube1.
	/// </summary>
	protected static void Place(IEnumerable<Vector3> cells)
	{
		IEnumerator<Vector3> cell = cells.GetEnumerator();
		foreach (string piece in GameCheck.ComponentList)
		{
			for (int i = 1; GameObject.Find(piece + "/Cube/SubCube" + i) != null && cell.MoveNext(); i++)
			{
				GameObject.Find(piece + "/Cube/SubCube" + i).transform.position = cell.Current;
				GameObject.Find(piece + "/Cube_temp/SubCube" + i).transform.position = cell.Current;
			}
		}
	}

	protected static Vector3 Cell(float x, float y, float z)
	{
		return new Vector3(x, y, z);
	}

	protected static string[] Drawn()
	{
		return GUI.controls.Select(control => control.content).ToArray();
	}

	/// <summary>
	/// What the run wrote through Debug.Log.
	/// </summary>
	protected static string Logged(Action run)
	{
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try
		{
			run();
		}
		finally
		{
			Console.SetOut(console);
		}
		return log.ToString();
	}
}
