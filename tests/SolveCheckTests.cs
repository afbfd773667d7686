/*
 * Scene tests for the solve check. Pieces are placed on given cells, and GameCheck.checkAll must
 * accept the target shape when it is shifted or mirrored on the board, and reject it with one cube
 * out of place. restartit is called before every check.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class SolveCheckTests : SceneTest
{
	/// <summary>
	/// The given (x, z) cells repeated on each of the layers y = 0 .. layers - 1.
	/// </summary>
	static IEnumerable<Vector3> Layers(int layers, params (int x, int z)[] cells)
	{
		// Layer is the outer loop: cells (1,3) and (2,3) on two layers give (1,0,3), (2,0,3),
		// (1,1,3), (2,1,3).
		return Enumerable.Range(0, layers).SelectMany(y => cells.Select(c => Cell(c.x, y, c.z)));
	}

	[Fact]
	public void ArrowBuiltInItsShapeIsSolvedAndNotWithOneCubeOff()
	{
		Level("arrow");
		Place(Layers(3, (1, 0), (0, 1), (1, 1), (2, 1), (0, 2), (1, 2), (2, 2), (2, 3), (3, 3)));
		GameCheck.restartit();
		Assert.True(GameCheck.checkAll());
		GameObject.Find("A_Cube/Cube/SubCube1").transform.position = Cell(8, 0, 8);
		GameCheck.restartit();
		Assert.False(GameCheck.checkAll());
	}

	[Fact]
	public void ArrowMirroredAndElsewhereOnTheBoardIsSolved()
	{
		Level("arrow");
		(int x, int z)[] cells = { (1, 0), (0, 1), (1, 1), (2, 1), (0, 2), (1, 2), (2, 2), (2, 3), (3, 3) };
		// Each cell moves to (x+4, 8-z), a shift along x and a flip along z.
		Place(Layers(3, cells.Select(c => (c.x + 4, 8 - c.z)).ToArray()));
		GameCheck.restartit();
		Assert.True(GameCheck.checkAll());
	}

	[Fact]
	public void SnakeWhoseFrontAndSideTargetsDifferInSizeIsSolved()
	{
		Level("snake");
		List<Vector3> cells = Layers(2, (1, 3), (2, 3), (3, 3), (3, 2), (4, 2), (5, 2), (5, 1), (6, 1), (7, 1), (7, 0), (8, 0), (9, 0)).ToList();
		// The three extra cells on layers 2 and 3 make the snake's front and side targets differ
		// in size.
		cells.AddRange(new[] { Cell(1, 2, 3), Cell(0, 3, 3), Cell(1, 3, 3) });
		Place(cells);
		GameCheck.restartit();
		Assert.True(GameCheck.checkAll());
	}
}
