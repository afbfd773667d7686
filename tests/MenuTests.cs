/*
 * Scene tests for the menus: the main menu's three buttons, and two challenge browsers. The
 * browsers show level names and best times page by page, turn pages on horizontal drags, lock
 * later pages and load a tapped level. The loaded level is read back from
 * Application.loadedLevelName after taps at fixed points.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
	[Fact]
	public void MainMenuButtonsLoadChallengesHowToPlayAndQuit()
	{
		new GameObject("Menu").AddComponent<introscript>();
		Frames(1);
		Assert.Equal(new[] { "Challanges", "HOW TO PLAY", "EXIT" }, Drawn());
		Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
		// The buttons sit at x 416 with y 480, 580 and 680, in drawn order. EXIT sets
		// Application.quit instead of loading a level.
		Tap(416, 480);
		Assert.Equal("challanges", Application.loadedLevelName);
		new GameObject("Menu").AddComponent<introscript>();
		Tap(416, 580);
		Assert.Equal("howtoplay", Application.loadedLevelName);
		new GameObject("Menu").AddComponent<introscript>();
		Tap(416, 680);
		Assert.True(Application.quit);
	}

	[Fact]
	public void ChallengeBrowserShowsBestTimesTurnsPageAndLoadsTappedLevel()
	{
		// Only bear has a stored time, so its card alone shows 01:05 and the others show --:--.
		PlayerPrefs.SetString("bearmin", "01");
		PlayerPrefs.SetString("bearsec", "05");
		new GameObject("Menu").AddComponent<challangesscript>().pageNumber = 1;
		Frames(1);
		string[] page = Drawn();
		Assert.Equal(new[] { "CUBE", "BEAR", "SPACE SHUTTLE" }, page.Intersect(new[] { "CUBE", "BEAR", "SPACE SHUTTLE", "SNAKE" }).ToArray());
		Assert.Equal(new[] { "The Best time: --:--", "The Best time: 01:05", "The Best time: --:--" }, page.Where(text => text != null && text.StartsWith("The Best")).ToArray());
		// A leftward drag turns to the next page, where SNAKE replaces CUBE, and the tap at (200,
		// 300) then opens that page's first card.
		Drag(640, 750, -10, 0, 6);
		Assert.Contains("SNAKE", Drawn());
		Assert.DoesNotContain("CUBE", Drawn());
		Tap(200, 300);
		Assert.Equal("snake", Application.loadedLevelName);
		new GameObject("Menu").AddComponent<challangesscript>().pageNumber = 1;
		Frames(1);
		Tap(1240, 25);
		Assert.Equal("intro", Application.loadedLevelName);
	}

	[Fact]
	public void ChallengeBrowserStopsAtLockedPageFiveGoesBackRightwardAndWideScreenShowsOnlyTheBox()
	{
		challangesscript browser = new GameObject("Menu").AddComponent<challangesscript>();
		browser.pageNumber = 1;
		Frames(1);
		// Five leftward drags stop at page 5, where three LOCKED cards show and a tap loads
		// nothing.
		for (int drag = 0; drag < 5; drag++)
		{
			Drag(640, 750, -10, 0, 6);
		}
		Assert.Equal(5, browser.pageNumber);
		Assert.Equal(3, Drawn().Count(text => text == "LOCKED"));
		Application.loadedLevelName = "challanges";
		Engine.Levels = Program.Levels;
		Tap(200, 300);
		Assert.Equal("challanges", Application.loadedLevelName);
		Assert.Equal(3, Drawn().Count(text => text == "LOCKED"));
		// A rightward drag goes back one page, to AIRPLANE, ELEPHANT and ARROW with nothing
		// locked.
		Drag(640, 750, 10, 0, 6);
		Assert.Equal(new[] { "AIRPLANE", "ELEPHANT", "ARROW" }, Drawn().Intersect(new[] { "AIRPLANE", "ELEPHANT", "ARROW", "LOCKED" }).ToArray());
		// At a 1800 by 600 screen the browser draws only a Box and no buttons.
		Screen.width = 1800;
		Screen.height = 600;
		Frames(1);
		Assert.Equal("Box", GUI.controls[0].kind);
		Assert.DoesNotContain(GUI.controls, control => control.kind == "Button");
	}

	[Fact]
	public void AlternateGridTurnsToLockedPagesByRightwardDragUpToThreeAndLoadsTappedLevel()
	{
		// In this grid a tap at (950, 150) on page 1 loads tunnel.
		new GameObject("Menu").AddComponent<challangesscript1>().pageNumber = 1;
		Frames(1);
		Tap(950, 150);
		Assert.Equal("tunnel", Application.loadedLevelName);
		challangesscript1 grid = new GameObject("Menu").AddComponent<challangesscript1>();
		grid.pageNumber = 1;
		Frames(1);
		Assert.Contains("ARROW", Drawn());
		// Here a rightward drag moves forward. Pages 2 and 3 show twelve LOCKED cards each, and
		// the longer second drag still advances only one page.
		Drag(100, 750, 10, 0, 6);
		Assert.Equal(2, grid.pageNumber);
		Assert.Equal(12, Drawn().Count(text => text == "LOCKED"));
		Drag(100, 750, 10, 0, 20);
		Assert.Equal(3, grid.pageNumber);
		Assert.Equal(12, Drawn().Count(text => text == "LOCKED"));
	}
}
