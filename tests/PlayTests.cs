/*
 * Scene tests for play in the cube level: selecting pieces by clicking a sub-cube, the ghost copy
 * Cube_temp that flags collisions, the on-screen buttons, both joysticks and the camera drag.
 * Effects are checked through particleSystem.isPlaying, and selection through the sub-cubes'
 * texture names.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayTests : SceneTest
{
	static bool Playing(string path)
	{
		return GameObject.Find(path).particleSystem.isPlaying;
	}

	static string Texture(string path)
	{
		return GameObject.Find(path).renderer.material.mainTexture.name;
	}

	static void Select(string piece)
	{
		Click(piece + "/Cube/SubCube1");
	}

	[Fact]
	public void ClickingSubCubeSelectsItsPieceAndUnmarksThePrevious()
	{
		Level("cube");
		Frames(1);
		// Clicking SubCube2 selects the whole A_Cube: its smoke plays and every sub-cube gets the
		// kutusecili texture. Selecting B_Cube stops A's smoke and gives A back kutu.
		Click("A_Cube/Cube/SubCube2");
		Assert.Equal("A_Cube", mainclickeventhandler.clicked);
		Assert.True(Playing("A_Cube/Cube/Smoke"));
		Assert.Equal("materials/kutusecili", Texture("A_Cube/Cube/SubCube1"));
		Assert.Equal("materials/kutusecili", Texture("A_Cube/Cube/SubCube2"));
		Select("B_Cube");
		Assert.Equal("B_Cube", mainclickeventhandler.clicked);
		Assert.True(Playing("B_Cube/Cube/Smoke"));
		Assert.False(Playing("A_Cube/Cube/Smoke"));
		Assert.Equal("materials/kutu", Texture("A_Cube/Cube/SubCube2"));
		Assert.Equal("materials/kutusecili", Texture("B_Cube/Cube/SubCube1"));
	}

	[Fact]
	public void SelectedGhostEnteringAnotherPieceFlagsCollisionButNotItsOwnPiece()
	{
		Level("cube");
		Frames(1);
		Select("A_Cube");
		// Both static operation fields are set so the test can see the collision clear them.
		leftjoystick.operation = guinavigationeventhandler.operation = "Up";
		// Moving A's ghost to Cell(0,0,3) raises collision_state and empties both operations,
		// while at Cell(1,0,0) no collision is flagged.
		GameObject.Find("A_Cube/Cube_temp").transform.position = Cell(0, 0, 3);
		Frames(1);
		Assert.True(collidereventhandler.collision_state);
		Assert.Equal(string.Empty, leftjoystick.operation);
		Assert.Equal(string.Empty, guinavigationeventhandler.operation);
		// The flag is static and is reset here so that the second check sees only new contacts.
		collidereventhandler.collision_state = false;
		GameObject.Find("A_Cube/Cube_temp").transform.position = Cell(1, 0, 0);
		Frames(2);
		Assert.False(collidereventhandler.collision_state);
	}

	[Fact]
	public void OnScreenButtonsMoveRotateOrRefuseOneMoveAtATime()
	{
		Level("cube");
		GameObject buttons = new GameObject("Buttons");
		AudioSource sound = buttons.AddComponent<AudioSource>();
		guinavigationeventhandler handler = buttons.AddComponent<guinavigationeventhandler>();
		handler.sparkle = new AudioClip { name = "sparkle" };
		handler.collide = new AudioClip { name = "collide" };
		Frames(1);
		Select("V_Cube");
		// The tap at (95, 425) is refused: SubCube1 stays at x 8 and collide plays.
		Tap(95, 425);
		Near(Cell(8, 0, 4), At("V_Cube/Cube/SubCube1"));
		Near(Cell(9, 0, 4), At("V_Cube/Cube_temp/SubCube2"));
		Assert.Equal("collide", sound.played.Last().name);
		// The tap at (35, 425) moves the piece to x 7 with sparkle. Sparkle replaces smoke, and
		// ten frames later smoke is back.
		Tap(35, 425);
		Near(Cell(7, 0, 4), At("V_Cube/Cube/SubCube1"));
		Assert.Equal("sparkle", sound.played.Last().name);
		Assert.True(Playing("V_Cube/Cube/Sparkle"));
		Assert.False(Playing("V_Cube/Cube/Smoke"));
		Frames(10);
		Assert.True(Playing("V_Cube/Cube/Smoke"));
		Assert.False(Playing("V_Cube/Cube/Sparkle"));
		// A second move the same way is refused at x 7, and the ghost is set back onto the piece.
		Tap(35, 425);
		Near(Cell(7, 0, 4), At("V_Cube/Cube/SubCube1"));
		Near(At("V_Cube/Cube/SubCube1"), At("V_Cube/Cube_temp/SubCube1"));
		Assert.Equal("collide", sound.played.Last().name);
		// The tap at (1245, 460) rotates the piece: SubCube1 stays as the pivot and SubCube2 ends
		// at z 3.
		Tap(1245, 460);
		Frames(10);
		Near(Cell(7, 0, 4), At("V_Cube/Cube/SubCube1"));
		Near(Cell(7, 0, 3), At("V_Cube/Cube/SubCube2"));
		// Two taps in a row make only one move, x 7 to 8, and by then the timer box reads 00:01.
		Tap(95, 425);
		Tap(95, 425);
		Frames(10);
		Near(Cell(8, 0, 4), At("V_Cube/Cube/SubCube1"));
		Assert.Contains(GUI.controls, control => control.kind == "Box" && control.content == "00:01");
	}

	[Fact]
	public void LeftJoystickDragMovesPieceByCameraYawAndKnobReturns()
	{
		Level("cube");
		Frames(1);
		Select("P_Cube");
		// A rightward drag on the left joystick moves SubCube1 from x 0 to 1 with the camera at
		// its start. Afterwards the knob and ring return to insets 96 and 48.
		Drag(192, 608, 40, 0, 3);
		Frames(10);
		Near(Cell(1, 0, 4), At("P_Cube/Cube/SubCube1"));
		Assert.Equal("sparkle", GameObject.Find("leftjoystick").audio.played.Last().name);
		Assert.Equal(96, GameObject.Find("leftjoystick").guiTexture.pixelInset.x);
		Assert.Equal(48, GameObject.Find("leftjoystick/circle").guiTexture.pixelInset.x);
		// With the camera turned 90 degrees about up, the same drag moves the piece along z
		// instead, 4 to 3.
		Camera.main.transform.rotation = Quaternion.AngleAxis(90, Vector3.up);
		Drag(192, 608, 40, 0, 3);
		Frames(10);
		Near(Cell(1, 0, 3), At("P_Cube/Cube/SubCube1"));
		// At a screen width of 800 the knob becomes 60, 60, width 120 and the ring 30, 30, width
		// 180.
		Screen.width = 800;
		Frames(1);
		Rect knob = GameObject.Find("leftjoystick").guiTexture.pixelInset;
		Rect ring = GameObject.Find("leftjoystick/circle").guiTexture.pixelInset;
		Assert.Equal((60f, 60f, 120f), (knob.x, knob.y, knob.width));
		Assert.Equal((30f, 30f, 180f), (ring.x, ring.y, ring.width));
	}

	[Fact]
	public void RightJoystickPushDownOnFloorIsRefusedUpRaisesAndSidewaysRotates()
	{
		Level("cube");
		Frames(1);
		Select("P_Cube");
		// Pushing down with the piece on the floor must not throw and is refused: piece and ghost
		// stay at y 0 and collide plays.
		Assert.DoesNotContain("Exception", Logged(() => { Drag(1088, 608, 0, 40, 3); Frames(10); }));
		Near(Cell(0, 0, 4), At("P_Cube/Cube/SubCube1"));
		Near(Cell(0, 0, 4), At("P_Cube/Cube_temp/SubCube1"));
		Assert.Equal("collide", GameObject.Find("rightjoystick").audio.played.Last().name);
		// Up raises SubCube1 to y 1. The sideways drag after it rotates about SubCube1, and
		// SubCube2 ends at z 3.
		Drag(1088, 608, 0, -40, 3);
		Frames(10);
		Near(Cell(0, 1, 4), At("P_Cube/Cube/SubCube1"));
		Drag(1088, 608, 40, 0, 3);
		Frames(10);
		Near(Cell(0, 1, 4), At("P_Cube/Cube/SubCube1"));
		Near(Cell(0, 1, 3), At("P_Cube/Cube/SubCube2"));
		foreach (string part in new[] { "P_Cube/Cube", "P_Cube/Cube_temp" })
		{
			GameObject.Find(part).transform.position += Cell(0, 7, 0);
		}
		// After piece and ghost are lifted 7 higher, up takes SubCube4 to y 10 and down brings it
		// back to 9.
		Drag(1088, 608, 0, -40, 3);
		Frames(10);
		Near(Cell(0, 10, 4), At("P_Cube/Cube/SubCube4"));
		Drag(1088, 608, 0, 40, 3);
		Frames(10);
		Near(Cell(0, 9, 4), At("P_Cube/Cube/SubCube4"));
	}

	[Fact]
	public void CameraDragTurnsAroundFloorZoomsAndIgnoresJoystickTouches()
	{
		Level("cube");
		Camera camera = Camera.main;
		camera.transform.position = Cell(4.5f, 10, -5.5f);
		Frames(1);
		// The camera starts 10 straight back from x 4.5, z 4.5. The rightward drag yaws it 15
		// degrees and moves it round that point at radius 10, to about (1.91, 10, -5.16), with its
		// height unchanged.
		Drag(640, 400, 10, 0, 3);
		Assert.Equal(15, camera.transform.rotation.eulerAngles.y, 2);
		Near(Cell(4.5f - 10 * (float)System.Math.Sin(15 * System.Math.PI / 180), 10, 4.5f - 10 * (float)System.Math.Cos(15 * System.Math.PI / 180)), camera.transform.position);
		Vector3 before = camera.transform.position;
		// The vertical drag lowers the camera by 0.3 and narrows the field of view from 60 by 1.2.
		Drag(640, 400, 0, -10, 3);
		Assert.Equal(before.y - 0.3f, camera.transform.position.y, 3);
		Assert.Equal(60 - 1.2f, camera.fieldOfView, 3);
		// Even after a long drag, the field of view stays above 0 and the camera stays above the
		// floor.
		Drag(640, 400, 0, -1, 200);
		Assert.True(camera.fieldOfView > 0 && camera.transform.position.y > At("Plane_floor").y);
		// A drag that starts on the left joystick leaves the camera's yaw at 15.
		Drag(192, 608, 10, 0, 3);
		Assert.Equal(15, camera.transform.rotation.eulerAngles.y, 2);
	}
}
