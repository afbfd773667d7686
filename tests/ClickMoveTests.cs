/*
 * Scene tests for the click-driven movers: in-world direction buttons that step a piece's ghost
 * and then the piece, the first click handler that records the clicked object and stops on a
 * flagged obstacle, and the test buttons that turn and shift Cube2. Each test builds objects, runs
 * Frames, clicks objects by path and compares positions with Near.
 */
using UnityEngine;
using Xunit;

public class ClickMoveTests : SceneTest
{
	/// <summary>
	/// Creates one object per name, each carrying a T, and returns only the last one; every caller
	/// here ignores the result and clicks the objects by their names instead.
	/// </summary>
	static GameObject Buttons<T>(params string[] names) where T : MonoBehaviour, new()
	{
		GameObject last = null;
		foreach (string name in names)
		{
			last = new GameObject(name);
			last.AddComponent<T>();
		}
		return last;
	}

	[Fact]
	public void InWorldButtonsMoveGhostInStepsThenPieceOneMoveAtATime()
	{
		Level("cube");
		Buttons<navigationeventhandler>("Up", "Left", "RotateRight");
		Frames(1);
		Click("V_Cube/Cube/SubCube1");
		Click("Up");
		Frames(4);
		// Four frames in, the ghost is midway at x 7.5 between the start 8 and the target 7, while
		// the piece itself has not moved yet.
		Near(Cell(7.5f, 0, 4), At("V_Cube/Cube_temp/SubCube1"));
		Near(Cell(8, 0, 4), At("V_Cube/Cube/SubCube1"));
		Frames(8);
		Near(Cell(7, 0, 4), At("V_Cube/Cube/SubCube1"));
		// The second Up leaves both piece and ghost at x 7, so this move is expected to be
		// refused.
		Click("Up");
		Frames(12);
		Near(Cell(7, 0, 4), At("V_Cube/Cube/SubCube1"));
		Near(Cell(7, 0, 4), At("V_Cube/Cube_temp/SubCube1"));
		// The two Left clicks are one frame apart but move the piece only one cell, z 4 to 3,
		// because a move in progress takes no second order.
		Click("Left");
		Frames(1);
		Click("Left");
		Frames(12);
		Near(Cell(7, 0, 3), At("V_Cube/Cube/SubCube1"));
		// SubCube1 stays put as the pivot while SubCube2 swings round to z 2.
		Click("RotateRight");
		Frames(12);
		Near(Cell(7, 0, 3), At("V_Cube/Cube/SubCube1"));
		Near(Cell(7, 0, 2), At("V_Cube/Cube/SubCube2"));
	}

	[Fact]
	public void FirstVersionSelectsClickedObjectAndMovesItUnlessObstacleFlagged()
	{
		Transform real = new GameObject("Cube1").transform;
		Transform ghost = new GameObject("Cube1_temp").transform;
		for (int i = 1; i <= 2; i++)
		{
			Transform part = Program.Child(real, "SubCube" + i);
			part.position = Cell(1 + i, 0, 2);
			part.gameObject.AddComponent<Collider>();
			part.gameObject.AddComponent<mainclickevent>();
			Transform probe = Program.Child(ghost, "SubCube" + i);
			probe.position = Cell(1 + i, 0, 2);
			probe.gameObject.AddComponent<Collider>().isTrigger = true;
		}
		Buttons<clickevent>("Right");
		Frames(1);
		// clicked is static, so it is cleared first to make the assert depend on this click alone.
		mainclickevent.clicked = null;
		Click("Right");
		// Clicking a child records its parent's name, Cube1.
		Click("Cube1/SubCube2");
		Assert.Equal("Cube1", mainclickevent.clicked);
		Click("Right");
		Frames(12);
		Near(Cell(0, 0, 1), real.position);
		GameObject wall = new GameObject("Obstacle");
		wall.transform.position = Cell(3, 0, 4);
		wall.AddComponent<Collider>();
		wall.AddComponent<colliderevent>();
		Frames(1);
		Click("Right");
		Frames(12);
		Near(Cell(0, 0, 1), real.position);
		Near(real.position, ghost.position);
		// An object with no parent must take a click without an exception and leave the earlier
		// selection in place.
		new GameObject("Loose").AddComponent<mainclickevent>();
		Assert.DoesNotContain("Exception", Logged(() => Click("Loose")));
		Assert.Equal("Cube1", mainclickevent.clicked);
	}

	[Fact]
	public void TestButtonsTurnCube2AboutSubCube1AndMoveItDown()
	{
		Transform cube = new GameObject("Cube2").transform;
		Program.Child(cube, "SubCube1").position = Cell(2, 0, 2);
		Program.Child(cube, "SubCube2").position = Cell(3, 0, 2);
		Buttons<clickevent1>("Up", "Down");
		Frames(1);
		Click("Up");
		Near(Cell(2, 0, 2), At("Cube2/SubCube1"));
		Near(Cell(2, 0, 1), At("Cube2/SubCube2"));
		Click("Down");
		Near(Cell(1, 0, 2), At("Cube2/SubCube1"));
		Assert.Equal(-1, cube.position.x, 3);
	}
}
