/*
 * Turns an on-screen joystick into discrete moves of a selected puzzle piece. Start, and Update
 * after any screen resize, size the knob GUITexture to 3/20 of the screen width, park it near the
 * lower right, and center a larger "circle" child around it. While the static onclickright is set
 * and mainclickeventhandler.clicked names a piece, a press-and-drag makes the knob follow the
 * pointer. Once the knob leaves a dead zone, the drag direction picks one of four coroutines and
 * the knob snaps home. Each coroutine tries the move on the piece's Cube_temp, applies it to Cube
 * only if no collision is flagged and BorderCheck passes, and then asks GameCheck whether the game
 * is over.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class rightjoystick : MonoBehaviour
{
	/// <summary>
	/// Set only on the frame the button goes down while onclickright holds. It is cleared on
	/// release and by reset, so the knob follows the pointer only during a drag that began on it.
	/// </summary>
	public bool joystickdragging;
	/// <summary>
	/// Static, so every instance shares it. OnMouseEnter and OnMouseDown set it, OnMouseExit clears
	/// it, and Update handles input only while it is true.
	/// </summary>
	[NonSerialized]
	public static bool onclickright;
	/// <summary>
	/// Home position of the knob's inset, recorded after layout. Release and reset return the knob
	/// here, and the dead zone and drag angle are measured from it.
	/// </summary>
	public float x;
	public float y;
	/// <summary>
	/// Half the knob's side in pixels. It is the margin from the right and bottom edges and,
	/// through circleradius, the dead-zone base and the circle's padding.
	/// </summary>
	public double offset;
	/// <summary>
	/// Screen size at the last layout. Update compares it with Screen.width and Screen.height to
	/// detect a resize.
	/// </summary>
	public float realwidth;
	public float realheight;
	public float circleradius;
	/// <summary>
	/// Label of the last move started: UpUp, DownDown or Rotate. Start clears it to empty.
	/// </summary>
	[NonSerialized]
	public static string operation;
	/// <summary>
	/// Move lock read through RuntimeServices.ToBool. Each coroutine proceeds only while it is true
	/// and holds it false for its whole run, so a coroutine started in the meantime does nothing.
	/// </summary>
	public object flag;
	public AudioClip sparkle;
	public AudioClip collide;
	public GUISkin MenuSkin;
	public double totaltime;
	public Texture circle;

	/// <summary>
	/// Lays out the knob and circle. For an 800-pixel-wide screen, size = 120, offset and
	/// circleradius = 60, knob x = 800-120-60 = 620 and y = 60. The circle gets x = 590, y = 30 and
	/// side 180, so both centers land on (680, 120).
	/// </summary>
	public virtual void Start()
	{
		realwidth = Screen.width;
		realheight = Screen.height;
		float size = realwidth * 3 / 20;
		// Rect is a struct, so each field is changed on a copy that must be written back to
		// pixelInset before the texture changes.
		Rect inset = gameObject.guiTexture.pixelInset;
		inset.width = size;
		gameObject.guiTexture.pixelInset = inset;
		inset = gameObject.guiTexture.pixelInset;
		inset.height = size;
		gameObject.guiTexture.pixelInset = inset;
		offset = gameObject.guiTexture.pixelInset.width / 2;
		circleradius = (float)offset;
		double left = realwidth - gameObject.guiTexture.pixelInset.width - offset;
		inset = gameObject.guiTexture.pixelInset;
		inset.x = (float)left;
		gameObject.guiTexture.pixelInset = inset;
		inset = gameObject.guiTexture.pixelInset;
		inset.y = (float)offset;
		gameObject.guiTexture.pixelInset = inset;
		x = gameObject.guiTexture.pixelInset.x;
		y = gameObject.guiTexture.pixelInset.y;
		Rect circleInset = gameObject.transform.FindChild("circle").guiTexture.pixelInset;
		circleInset.x = x - circleradius / 2;
		gameObject.transform.FindChild("circle").guiTexture.pixelInset = circleInset;
		circleInset = gameObject.transform.FindChild("circle").guiTexture.pixelInset;
		circleInset.y = y - circleradius / 2;
		gameObject.transform.FindChild("circle").guiTexture.pixelInset = circleInset;
		float circleSize = gameObject.guiTexture.pixelInset.width + circleradius;
		circleInset = gameObject.transform.FindChild("circle").guiTexture.pixelInset;
		circleInset.width = circleSize;
		gameObject.transform.FindChild("circle").guiTexture.pixelInset = circleInset;
		circleInset = gameObject.transform.FindChild("circle").guiTexture.pixelInset;
		circleInset.height = circleSize;
		gameObject.transform.FindChild("circle").guiTexture.pixelInset = circleInset;
		operation = string.Empty;
		// Starts the lock released so the first move can run.
		flag = true;
	}

	public virtual void OnGUI()
	{
	}

	/// <summary>
	/// Runs every frame in this order: relayout on resize, drag handling, then the dead-zone test
	/// and move dispatch.
	/// </summary>
	public virtual void Update()
	{
		totaltime += Time.deltaTime;
		float angle;
		float cameraYaw;
		Rect inset;
		// Repeats Start's layout whenever the screen size changes, so the home x and y and the
		// circle stay in step. The two copies must be kept identical.
		if (Screen.width != realwidth || Screen.height != realheight)
		{
			realwidth = Screen.width;
			realheight = Screen.height;
			float size = realwidth * 3 / 20;
			inset = gameObject.guiTexture.pixelInset;
			inset.width = size;
			gameObject.guiTexture.pixelInset = inset;
			inset = gameObject.guiTexture.pixelInset;
			inset.height = size;
			gameObject.guiTexture.pixelInset = inset;
			offset = gameObject.guiTexture.pixelInset.width / 2;
			circleradius = (float)offset;
			double left = realwidth - gameObject.guiTexture.pixelInset.width - offset;
			inset = gameObject.guiTexture.pixelInset;
			inset.x = (float)left;
			gameObject.guiTexture.pixelInset = inset;
			inset = gameObject.guiTexture.pixelInset;
			inset.y = (float)offset;
			gameObject.guiTexture.pixelInset = inset;
			x = gameObject.guiTexture.pixelInset.x;
			y = gameObject.guiTexture.pixelInset.y;
			Rect circleInset = gameObject.transform.FindChild("circle").guiTexture.pixelInset;
			circleInset.x = x - circleradius / 2;
			gameObject.transform.FindChild("circle").guiTexture.pixelInset = circleInset;
			circleInset = gameObject.transform.FindChild("circle").guiTexture.pixelInset;
			circleInset.y = y - circleradius / 2;
			gameObject.transform.FindChild("circle").guiTexture.pixelInset = circleInset;
			float circleSize = gameObject.guiTexture.pixelInset.width + circleradius;
			circleInset = gameObject.transform.FindChild("circle").guiTexture.pixelInset;
			circleInset.width = circleSize;
			gameObject.transform.FindChild("circle").guiTexture.pixelInset = circleInset;
			circleInset = gameObject.transform.FindChild("circle").guiTexture.pixelInset;
			circleInset.height = circleSize;
			gameObject.transform.FindChild("circle").guiTexture.pixelInset = circleInset;
		}
		// Input is handled only while the pointer is over the knob and a piece has been clicked.
		if (onclickright && mainclickeventhandler.clicked != null)
		{
			if (Input.GetMouseButton(0))
			{
				if (joystickdragging)
				{
					// Centers the knob on the pointer by subtracting half its side. Width is used
					// for y too, which holds because the layout makes the knob square.
					float knobX = Input.mousePosition.x - gameObject.guiTexture.pixelInset.width / 2;
					inset = gameObject.guiTexture.pixelInset;
					inset.x = knobX;
					gameObject.guiTexture.pixelInset = inset;
					float knobY = Input.mousePosition.y - gameObject.guiTexture.pixelInset.width / 2;
					inset = gameObject.guiTexture.pixelInset;
					inset.y = knobY;
					gameObject.guiTexture.pixelInset = inset;
				}
				else
				{
					// Dragging begins only on the press frame, so holding the button and then
					// sliding onto the knob does not grab it.
					if (Input.GetMouseButtonDown(0))
					{
						joystickdragging = true;
					}
				}
			}
			else
			{
				// Releasing the button ends the drag and puts the knob back at its home position.
				joystickdragging = false;
				inset = gameObject.guiTexture.pixelInset;
				inset.x = x;
				gameObject.guiTexture.pixelInset = inset;
				inset = gameObject.guiTexture.pixelInset;
				inset.y = y;
				gameObject.guiTexture.pixelInset = inset;
			}
		}
		// Dead zone: nothing happens while the knob is at most circleradius + 10 from home. With
		// circleradius 60, a drag of (50, 40) is about 64 pixels and is ignored. A drag of (60,
		// 40) is about 72 pixels and triggers a move.
		if (Mathf.Pow(Mathf.Pow(gameObject.guiTexture.pixelInset.x - x, 2) + Mathf.Pow(gameObject.guiTexture.pixelInset.y - y, 2), 0.5f) <= circleradius + 10)
		{
			return;
		}
		// Drag angle in degrees from Atan(dy/dx), which lies between -90 and 90. The sign of dx
		// must therefore be tested separately below to tell left from right.
		angle = Mathf.Atan((gameObject.guiTexture.pixelInset.y - y) / (gameObject.guiTexture.pixelInset.x - x)) * 180 / Mathf.PI;
		// Yaw of the main camera in degrees, 0 up to 360.
		cameraYaw = Camera.main.transform.rotation.eulerAngles.y;
		Debug.Log(cameraYaw + "-" + angle);
		// Knob left of home, so dx is negative. Here angle < -45 means dy is positive and steeper
		// than the diagonal: for dx = -20, dy = 60, Atan(-3) is about -71.6 and funupup starts.
		// Angle > 45 is a steep downward drag, and anything shallower rotates left.
		if (x > gameObject.guiTexture.pixelInset.x)
		{
			Debug.Log("larger");
			if (angle < -45)
			{
				// The yaw tests split the circle into four 90-degree ranges. Every range starts
				// the same coroutine, so only the drag direction decides the move.
				if (cameraYaw >= 315 || cameraYaw < 45)
				{
					StartCoroutine(funupup());
				}
				else if (cameraYaw >= 225 && cameraYaw < 315)
				{
					StartCoroutine(funupup());
				}
				else if (cameraYaw >= 135 && cameraYaw < 225)
				{
					StartCoroutine(funupup());
				}
				else if (cameraYaw >= 45 && cameraYaw < 135)
				{
					StartCoroutine(funupup());
				}
			}
			else if (angle > 45)
			{
				if (cameraYaw >= 315 || cameraYaw < 45)
				{
					StartCoroutine(fundowndown());
				}
				else if (cameraYaw >= 225 && cameraYaw < 315)
				{
					StartCoroutine(fundowndown());
				}
				else if (cameraYaw >= 135 && cameraYaw < 225)
				{
					StartCoroutine(fundowndown());
				}
				else if (cameraYaw >= 45 && cameraYaw < 135)
				{
					StartCoroutine(fundowndown());
				}
			}
			else
			{
				if (cameraYaw >= 315 || cameraYaw < 45)
				{
					StartCoroutine(funrotateleft());
				}
				else if (cameraYaw >= 225 && cameraYaw < 315)
				{
					StartCoroutine(funrotateleft());
				}
				else if (cameraYaw >= 135 && cameraYaw < 225)
				{
					StartCoroutine(funrotateleft());
				}
				else if (cameraYaw >= 45 && cameraYaw < 135)
				{
					StartCoroutine(funrotateleft());
				}
			}
		}
		else
		{
			// Knob at or right of home, where the signs flip. Angle > 45 is a steep upward drag,
			// angle < -45 a downward one, and shallower drags rotate right.
			if (angle > 45)
			{
				if (cameraYaw >= 315 || cameraYaw < 45)
				{
					StartCoroutine(funupup());
				}
				else if (cameraYaw >= 225 && cameraYaw < 315)
				{
					StartCoroutine(funupup());
				}
				else if (cameraYaw >= 135 && cameraYaw < 225)
				{
					StartCoroutine(funupup());
				}
				else if (cameraYaw >= 45 && cameraYaw < 135)
				{
					StartCoroutine(funupup());
				}
			}
			else if (angle < -45)
			{
				if (cameraYaw >= 315 || cameraYaw < 45)
				{
					StartCoroutine(fundowndown());
				}
				else if (cameraYaw >= 225 && cameraYaw < 315)
				{
					StartCoroutine(fundowndown());
				}
				else if (cameraYaw >= 135 && cameraYaw < 225)
				{
					StartCoroutine(fundowndown());
				}
				else if (cameraYaw >= 45 && cameraYaw < 135)
				{
					StartCoroutine(fundowndown());
				}
			}
			else
			{
				if (cameraYaw >= 315 || cameraYaw < 45)
				{
					StartCoroutine(funrotateright());
				}
				else if (cameraYaw >= 225 && cameraYaw < 315)
				{
					StartCoroutine(funrotateright());
				}
				else if (cameraYaw >= 135 && cameraYaw < 225)
				{
					StartCoroutine(funrotateright());
				}
				else if (cameraYaw >= 45 && cameraYaw < 135)
				{
					StartCoroutine(funrotateright());
				}
			}
		}
		// Sends the knob home after a move is dispatched, so each flick yields one move and a new
		// press is needed for the next.
		this.reset();
	}

	public virtual void reset()
	{
		joystickdragging = false;
		Rect inset = gameObject.guiTexture.pixelInset;
		inset.x = x;
		gameObject.guiTexture.pixelInset = inset;
		inset = gameObject.guiTexture.pixelInset;
		inset.y = y;
		gameObject.guiTexture.pixelInset = inset;
	}

	public virtual void OnMouseEnter()
	{
		onclickright = true;
	}

	/// <summary>
	/// Clearing this makes Update skip drag handling. The dead-zone test still runs on wherever the
	/// knob currently sits.
	/// </summary>
	public virtual void OnMouseExit()
	{
		onclickright = false;
	}

	public virtual void OnMouseDown()
	{
		onclickright = true;
	}

	/// <summary>
	/// This checks every SubCube1, SubCube2, … under piece/Cube_temp in order until a name is
	/// missing. Numbering must be unbroken: a gap hides every later sub-cube. It returns true when
	/// all sub-cubes have x and z within -0.1..9.1, which allows 0.1 of float slack around 0..9. It
	/// also returns true when there are no sub-cubes at all.
	/// </summary>
	public virtual bool BorderCheck(string piece)
	{
		int index = 1;
		bool done;
		GameObject subcube;
		GameObject parent;
		for (done = false; !done; index++)
		{
			subcube = GameObject.Find(piece + "/Cube_temp/SubCube" + index);
			parent = GameObject.Find(piece + "/Cube_temp");
			if (subcube == null)
			{
				done = true;
			}
			else
			{
				Debug.Log("SubCube" + index + "=" + subcube.transform.position + "-Parent" + parent.transform.position);
				if (subcube.transform.position.x < -0.1f || subcube.transform.position.x > 9.1f || subcube.transform.position.z < -0.1f || subcube.transform.position.z > 9.1f)
				{
					return false;
				}
			}
		}
		return true;
	}

	/// <summary>
	/// Tries to raise the clicked piece by one unit. Cube_temp is the trial copy and Cube the
	/// committed one. Cube_temp moves first and is tested, then is either reset from Cube or
	/// matched by moving Cube.
	/// </summary>
	public virtual IEnumerator funupup()
	{
		if (RuntimeServices.ToBool(flag))
		{
			flag = false;
			operation = "UpUp";
			int i = 1;
			// Ten steps of 0.1 add up to the same one unit that Cube moves on success.
			while (i <= 10)
			{
				float newY = GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.position.y + 0.1f;
				Vector3 position = GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.position;
				position.y = newY;
				GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.position = position;
				i++;
			}
			// Lets at least one frame pass with Cube_temp in its new place before collision_state
			// is read.
			yield return new WaitForSeconds(0.02f);
			// Fails if collision_state is set or BorderCheck finds a sub-cube off the board.
			// collision_state is cleared on both branches so it does not carry over into the next
			// move.
			if (collidereventhandler.collision_state || !BorderCheck(mainclickeventhandler.clicked))
			{
				audio.PlayOneShot(collide);
				Debug.Log("Collided!");
				collidereventhandler.collision_state = false;
				// Undoes the trial by copying the committed Cube's position back onto Cube_temp.
				GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.position = GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.position;
				Debug.Log("State:" + collidereventhandler.collision_state);
			}
			else
			{
				audio.PlayOneShot(sparkle);
				// Swaps Smoke for Sparkle for 0.2 seconds and then back. The lock stays held
				// through this wait.
				GameObject.Find(mainclickeventhandler.clicked + "/Cube/Smoke").particleSystem.Stop(true);
				GameObject.Find(mainclickeventhandler.clicked + "/Cube/Sparkle").particleSystem.Play(true);
				collidereventhandler.collision_state = false;
				Debug.Log("Not Collided" + mainclickeventhandler.clicked);
				float cubeY = GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.position.y + 1;
				Vector3 cubePosition = GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.position;
				cubePosition.y = cubeY;
				GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.position = cubePosition;
				yield return new WaitForSeconds(0.2f);
				GameObject.Find(mainclickeventhandler.clicked + "/Cube/Sparkle").particleSystem.Stop(true);
				GameObject.Find(mainclickeventhandler.clicked + "/Cube/Smoke").particleSystem.Play(true);
			}
			// Runs after every attempt, whether it succeeded or failed. A true result from
			// checkAll sets leftjoystick.gameOver.
			GameCheck.restartit();
			if (GameCheck.checkAll())
			{
				leftjoystick.gameOver = true;
			}
			// Releasing the lock last means no new move starts until the feedback and game check
			// are done.
			flag = true;
		}
	}

	/// <summary>
	/// Same steps as funupup but one unit down: Cube_temp takes ten steps of -0.1, and Cube drops
	/// by 1 on success.
	/// </summary>
	public virtual IEnumerator fundowndown()
	{
		if (RuntimeServices.ToBool(flag))
		{
			flag = false;
			operation = "DownDown";
			int i = 1;
			while (i <= 10)
			{
				float newY = GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.position.y - 0.1f;
				Vector3 position = GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.position;
				position.y = newY;
				GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.position = position;
				i++;
			}
			yield return new WaitForSeconds(0.02f);
			if (collidereventhandler.collision_state || !BorderCheck(mainclickeventhandler.clicked))
			{
				audio.PlayOneShot(collide);
				Debug.Log("Collided!");
				collidereventhandler.collision_state = false;
				GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.position = GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.position;
				Debug.Log("State:" + collidereventhandler.collision_state);
			}
			else
			{
				audio.PlayOneShot(sparkle);
				GameObject.Find(mainclickeventhandler.clicked + "/Cube/Smoke").particleSystem.Stop(true);
				GameObject.Find(mainclickeventhandler.clicked + "/Cube/Sparkle").particleSystem.Play(true);
				collidereventhandler.collision_state = false;
				Debug.Log("Not Collided" + mainclickeventhandler.clicked);
				float cubeY = GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.position.y - 1;
				Vector3 cubePosition = GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.position;
				cubePosition.y = cubeY;
				GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.position = cubePosition;
				yield return new WaitForSeconds(0.2f);
				GameObject.Find(mainclickeventhandler.clicked + "/Cube/Sparkle").particleSystem.Stop(true);
				GameObject.Find(mainclickeventhandler.clicked + "/Cube/Smoke").particleSystem.Play(true);
			}
			GameCheck.restartit();
			if (GameCheck.checkAll())
			{
				leftjoystick.gameOver = true;
			}
			flag = true;
		}
	}

	/// <summary>
	/// Turns the piece a quarter turn about world up, pivoting on SubCube1's world position. Nine
	/// steps of -10 degrees give -90.
	/// </summary>
	public virtual IEnumerator funrotateleft()
	{
		if (RuntimeServices.ToBool(flag))
		{
			flag = false;
			operation = "Rotate";
			for (int i = 1; i <= 9; i++)
			{
				GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.RotateAround(GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.FindChild("SubCube1").transform.position, Vector3.up, -10f);
			}
			yield return new WaitForSeconds(0.02f);
			if (collidereventhandler.collision_state || !BorderCheck(mainclickeventhandler.clicked))
			{
				audio.PlayOneShot(collide);
				Debug.Log("Collided!");
				collidereventhandler.collision_state = false;
				// On failure the turn is reversed. Cube's position and rotation are then copied
				// over, so Cube_temp ends exactly on Cube.
				GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.RotateAround(GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.FindChild("SubCube1").transform.position, Vector3.up, 90f);
				GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.position = GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.position;
				GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.rotation = GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.rotation;
				Debug.Log("State:" + collidereventhandler.collision_state);
			}
			else
			{
				audio.PlayOneShot(sparkle);
				GameObject.Find(mainclickeventhandler.clicked + "/Cube/Smoke").particleSystem.Stop(true);
				GameObject.Find(mainclickeventhandler.clicked + "/Cube/Sparkle").particleSystem.Play(true);
				collidereventhandler.collision_state = false;
				Debug.Log("Not Collided" + mainclickeventhandler.clicked);
				// On success, Cube turns the same -90 degrees about its own SubCube1, matching the
				// trial.
				GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.RotateAround(GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.FindChild("SubCube1").transform.position, Vector3.up, -90f);
				yield return new WaitForSeconds(0.2f);
				GameObject.Find(mainclickeventhandler.clicked + "/Cube/Sparkle").particleSystem.Stop(true);
				GameObject.Find(mainclickeventhandler.clicked + "/Cube/Smoke").particleSystem.Play(true);
			}
			GameCheck.restartit();
			if (GameCheck.checkAll())
			{
				leftjoystick.gameOver = true;
			}
			flag = true;
		}
	}

	/// <summary>
	/// Mirror of funrotateleft: nine steps of +10 degrees, reversed with -90 on failure, and Cube
	/// turned +90 on success.
	/// </summary>
	public virtual IEnumerator funrotateright()
	{
		if (RuntimeServices.ToBool(flag))
		{
			flag = false;
			operation = "Rotate";
			for (int i = 1; i <= 9; i++)
			{
				GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.RotateAround(GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.FindChild("SubCube1").transform.position, Vector3.up, 10f);
			}
			yield return new WaitForSeconds(0.02f);
			if (collidereventhandler.collision_state || !BorderCheck(mainclickeventhandler.clicked))
			{
				audio.PlayOneShot(collide);
				Debug.Log("Collided!");
				collidereventhandler.collision_state = false;
				GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.RotateAround(GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.FindChild("SubCube1").transform.position, Vector3.up, -90f);
				GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.position = GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.position;
				GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.rotation = GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.rotation;
				Debug.Log("State:" + collidereventhandler.collision_state);
			}
			else
			{
				audio.PlayOneShot(sparkle);
				GameObject.Find(mainclickeventhandler.clicked + "/Cube/Smoke").particleSystem.Stop(true);
				GameObject.Find(mainclickeventhandler.clicked + "/Cube/Sparkle").particleSystem.Play(true);
				collidereventhandler.collision_state = false;
				Debug.Log("Not Collided" + mainclickeventhandler.clicked);
				GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.RotateAround(GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.FindChild("SubCube1").transform.position, Vector3.up, 90f);
				yield return new WaitForSeconds(0.2f);
				GameObject.Find(mainclickeventhandler.clicked + "/Cube/Sparkle").particleSystem.Stop(true);
				GameObject.Find(mainclickeventhandler.clicked + "/Cube/Smoke").particleSystem.Play(true);
			}
			GameCheck.restartit();
			if (GameCheck.checkAll())
			{
				leftjoystick.gameOver = true;
			}
			flag = true;
		}
	}

	public virtual void Main()
	{
	}

	public rightjoystick()
	{
	}
}
