/*
 * Scene tests for a level's screen: winning the cube level with a last joystick move, saving and
 * keeping best times in PlayerPrefs, the timer text, the view previews shown while held, the home
 * button and the tutorial steps. They set leftjoystick's static fields, tap at fixed screen points
 * and read back the drawn texts.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelScreenTests : SceneTest
{
	[Fact]
	public void LastJoystickMoveSolvesCubeAndSuccessTapSavesBestTime()
	{
		Level("cube");
		List<Vector3> block = new List<Vector3>();
		// The block is the 3x3x3 cube at x 1..3 less its x 1, y 0 row, 24 cells; the three cells
		// inserted at index 20 are that row moved one step off to x 0, so a single joystick move
		// can close the gap.
		for (int x = 1; x <= 3; x++)
			for (int y = 0; y <= 2; y++)
				for (int z = 0; z <= 2; z++)
					if (x != 1 || y != 0)
						block.Add(Cell(x, y, z));
		block.InsertRange(20, new[] { Cell(0, 0, 0), Cell(0, 0, 1), Cell(0, 0, 2) });
		Place(block);
		Frames(1);
		leftjoystick.totaltime = 74.5;
		Click("V_Cube/Cube/SubCube1");
		Drag(192, 608, 40, 0, 3);
		Frames(10);
		Assert.True((bool)leftjoystick.gameOver);
		// Once gameOver is set the clock stops: twenty more frames leave totaltime unchanged.
		double stopped = leftjoystick.totaltime;
		Frames(20);
		Assert.Equal(stopped, leftjoystick.totaltime);
		Assert.Contains("Successfully solved within 01:15\n(Tap to continue...)", Drawn());
		// The tap on the success screen loads intro and stores minutes and seconds as two-digit
		// strings under cubemin and cubesec.
		Tap(640, 400);
		Assert.Equal("intro", Application.loadedLevelName);
		Assert.Equal("01", PlayerPrefs.GetString("cubemin", ""));
		Assert.Equal("15", PlayerPrefs.GetString("cubesec", ""));
		new GameObject("Menu").AddComponent<challangesscript>().pageNumber = 1;
		Frames(1);
		Assert.Contains("The Best time: 01:15", Drawn());
	}

	/// <summary>
	/// Wins level cube in that time, taps the success screen and gives the best time then saved.
	/// </summary>
	static string Win(double seconds)
	{
		Level("cube");
		Frames(1);
		leftjoystick.totaltime = seconds;
		leftjoystick.gameOver = true;
		Tap(640, 400);
		return PlayerPrefs.GetString("cubemin", "") + ":" + PlayerPrefs.GetString("cubesec", "");
	}

	[Fact]
	public void BestTimeIsSavedWhenNoneOrWorseAndKeptWhenBetter()
	{
		// With no stored time, 125 s saves 02:05. A worse 03:00 is replaced, and so is 02:10,
		// built from the minutes left by the last win. A better 01:59 is kept.
		Assert.Equal("02:05", Win(125));
		PlayerPrefs.SetString("cubemin", "03");
		PlayerPrefs.SetString("cubesec", "00");
		Assert.Equal("02:05", Win(125));
		PlayerPrefs.SetString("cubesec", "10");
		Assert.Equal("02:05", Win(125));
		PlayerPrefs.SetString("cubemin", "01");
		PlayerPrefs.SetString("cubesec", "59");
		Assert.Equal("01:59", Win(125));
	}

	[Fact]
	public void TimerRoundsTheTotalBeforeSplittingIt()
	{
		Level("cube");
		Frames(1);
		leftjoystick.totaltime = 125.6;
		Frames(1);
		// The total is rounded before it is split: 125.6 goes to 126, shown as 02:06, and 59.6
		// goes to 60, shown as 01:00 rather than 00:60.
		Assert.Equal("02:06", Drawn()[0]);
		leftjoystick.totaltime = 59.6;
		Frames(1);
		Assert.Equal("01:00", Drawn()[0]);
	}

	[Fact]
	public void ViewsShowWhileHeldAndHomeLoadsIntro()
	{
		Level("cube");
		Frames(1);
		// Holding the button at (25, 25) shows the four views with their textures in this order;
		// after release they are gone.
		PointAt(25, 25);
		Input.buttonHeld = true;
		Frames(2);
		string[] views = { "cube", "materials/cube", "Front View", "materials/cubefront", "Side View", "materials/cubeside", "Top View", "materials/cubetop" };
		Assert.Equal(views, Drawn().Intersect(views).ToArray());
		Input.buttonHeld = false;
		Frames(1);
		Assert.DoesNotContain("Front View", Drawn());
		Tap(1255, 25);
		Assert.Equal("intro", Application.loadedLevelName);
	}

	[Fact]
	public void TutorialStepsTurnButtonsOffWhileTextShowsAndWrapAfterTwelve()
	{
		Level("howtoplay");
		Frames(1);
		Assert.Contains(Drawn(), text => text != null && text.StartsWith("Welcome to "));
		// Home does nothing while the welcome text shows, so the level stays howtoplay.
		Tap(1255, 25);
		Assert.Equal("howtoplay", Application.loadedLevelName);
		leftjoystick tutorial = GameObject.Find("leftjoystick").GetComponent<leftjoystick>();
		for (int step = 1; step <= 12; step++)
		{
			// Each tap at the bottom middle raises instruction by one; after step 12 the last text
			// is continue, and the 13th tap wraps back to 0 and the welcome text.
			Tap(640, 775);
			Assert.Equal(step, tutorial.instruction);
		}
		Assert.Equal("continue", Drawn().Last());
		Tap(640, 775);
		Assert.Equal(0, tutorial.instruction);
		Assert.Contains(Drawn(), text => text != null && text.StartsWith("Welcome to "));
		Tap(640, 775);
		Assert.Contains(Drawn(), text => text != null && text.StartsWith("Step 1)"));
		Tap(640, 775);
		// Once the tutorial text has moved on, home loads intro again.
		Tap(1255, 25);
		Assert.Equal("intro", Application.loadedLevelName);
	}
}
