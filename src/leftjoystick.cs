/*
 * Drives an on-screen joystick that steps the selected puzzle piece one unit across the board, and
 * draws the level's overlay screens: timer, home and view buttons, the win screen and the
 * how-to-play steps. Start and Update size and place the knob and its ring from the screen width.
 * Update turns a push past the ring into a camera-relative direction and starts one of four move
 * coroutines. Each move first shifts the piece's "Cube_temp" copy, checks for collision and the
 * board border, then either moves "Cube" or puts the copy back. The static gameOver set after a
 * move stops the timer and shows the best-time screen.
 */
using UnityEngine;
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class leftjoystick : MonoBehaviour
{
	/// <summary>
	/// True from a press on the knob until release or reset(). While true, Update makes the knob
	/// follow the pointer.
	/// </summary>
	public bool joystickdragging;
	/// <summary>
	/// Static flag for whether the pointer is over or pressing the knob, set by the mouse
	/// callbacks. Update only handles dragging while it is true.
	/// </summary>
	[NonSerialized]
	public static bool onclickleft;
	/// <summary>
	/// Home position of the knob's lower-left corner in screen pixels, set in Start and on resize.
	/// Drag distance is measured from here, and reset() returns the knob here.
	/// </summary>
	public float x;
	public float y;
	/// <summary>
	/// Half the knob size, used as the knob's home offset from the screen corner.
	/// </summary>
	public double offset;
	public float realwidth;
	public float realheight;
	/// <summary>
	/// Knob movement allowed before a move starts. Update fires only when the knob corner is more
	/// than circleradius + 10 pixels from (x, y).
	/// </summary>
	public float circleradius;
	/// <summary>
	/// Current how-to-play step, 0 to 12. The "continue" button in OnGUI advances it and wraps from
	/// 12 back to 0.
	/// </summary>
	public int instruction;
	/// <summary>
	/// Gates the home and view buttons. The how-to-play steps set it false while a text page covers
	/// the screen and true between pages.
	/// </summary>
	public object guienabled;
	/// <summary>
	/// Static name of the last move direction ("Up", "Down", "Left", "Right"). It is written by the
	/// move coroutines and cleared in Start.
	/// </summary>
	[NonSerialized]
	public static string operation;
	/// <summary>
	/// Busy guard shared by all four move coroutines. It is false while a move runs, so a second
	/// move started during the waits does nothing.
	/// </summary>
	public object flag;
	public AudioClip sparkle;
	public AudioClip collide;
	public GUISkin MenuSkin;
	/// <summary>
	/// Seconds played in this level, added to each frame in Update until gameOver. timebar, getSec
	/// and getMin format it.
	/// </summary>
	[NonSerialized]
	public static double totaltime;
	/// <summary>
	/// Static win flag, set when GameCheck.checkAll() returns true after a move. It stops the timer
	/// and shows the full-screen finish button.
	/// </summary>
	[NonSerialized]
	public static object gameOver;

	/// <summary>
	/// Resets game state, then lays out the knob and its "circle" child from the current screen
	/// size. Update repeats the same layout whenever the screen size changes.
	/// </summary>
	public virtual void Start()
	{
		guienabled = true;
		instruction = 0;
		totaltime = 0;
		gameOver = false;
		joystickdragging = false;
		onclickleft = false;
		realwidth = Screen.width;
		realheight = Screen.height;
		// The knob is a square 3/20 of the screen width. For example, width 800 gives size 120,
		// offset and circleradius 60, and home (60, 60).
		float size = realwidth * 3 / 20;
		Rect inset = gameObject.guiTexture.pixelInset;
		inset.width = size;
		inset.height = size;
		gameObject.guiTexture.pixelInset = inset;
		offset = inset.width / 2;
		circleradius = (float)offset;
		inset.x = (float)offset;
		inset.y = (float)offset;
		// The inset is assigned twice: first to set the size, then again with the position that
		// depends on that size.
		gameObject.guiTexture.pixelInset = inset;
		x = inset.x;
		y = inset.y;
		// The ring is 1.5 times the knob's size and sits half a radius lower-left, so both share a
		// centre. With size 120, the ring is at (30, 30) with width 180, and both centres are at
		// (120, 120).
		GUITexture circle = gameObject.transform.FindChild("circle").guiTexture;
		Rect circleInset = circle.pixelInset;
		circleInset.x = x - circleradius / 2;
		circleInset.y = y - circleradius / 2;
		circleInset.width = inset.width + circleradius;
		circleInset.height = inset.width + circleradius;
		circle.pixelInset = circleInset;
		operation = string.Empty;
		flag = true;
	}

	/// <summary>
	/// Draws every frame: the timer, home button, held view panel, win screen, then the how-to-play
	/// pages. The MenuSkin applies to all of these except the tutorial, which runs after the skin
	/// is reset to the default.
	/// </summary>
	public virtual void OnGUI()
	{
		GUI.skin = MenuSkin;
		// A 100-pixel box centred at the top that shows the time as "mm:ss". It starts at y = -25,
		// so only its lower part is on screen.
		GUI.Box(new Rect(realwidth / 2 - 50, -25, 100, 75), timebar());
		// The button is drawn and clicked even when guienabled is false, but the level only
		// changes when guienabled is true.
		if (GUI.Button(new Rect(realwidth - 5 - 40, 5, 40, 40), (Texture)Resources.Load("materials/homebutton")) && RuntimeServices.ToBool(guienabled))
		{
			Application.LoadLevel("intro");
		}
		// RepeatButton is true only while held, so the 2x2 view panel shows just for as long as
		// the player keeps pressing.
		if (GUI.RepeatButton(new Rect(5, 5, 40, 40), (Texture)Resources.Load("materials/cubebutton")) && RuntimeServices.ToBool(guienabled))
		{
			// Each cell is half the area inside a 50-pixel border, minus three 10-pixel margins.
			// At 800x600, each cell is (800-100-30)/2 = 335 wide and (600-100-30)/2 = 235 high.
			// The title gets 1/5 of the cell height and the image gets 4/5.
			int margin = 10;
			GUI.Box(new Rect(50, 50, realwidth - 100, realheight - 100), string.Empty);
			GUI.Button(new Rect(50 + margin, 50 + margin, (realwidth - 100 - 3 * margin) / 2, (realheight - 100 - 3 * margin) / 2), string.Empty);
			GUI.Label(new Rect(50 + margin, 50 + margin, (realwidth - 100 - 3 * margin) / 2, (realheight - 100 - 3 * margin) / 2 * 1 / 5), Application.loadedLevelName);
			// Images load from Resources under "materials/" plus the level name, with "front",
			// "side" or "top" appended for the other three cells.
			GUI.Label(new Rect(50 + margin, 50 + margin + (realheight - 100 - 3 * margin) / 2 * 1 / 5, (realwidth - 100 - 3 * margin) / 2, (realheight - 100 - 3 * margin) / 2 * 4 / 5), (Texture)Resources.Load(RuntimeServices.op_Addition("materials/", Application.loadedLevelName)));
			GUI.Button(new Rect(50 + margin + (realwidth - 100 - 3 * margin) / 2 + margin, 50 + margin, (realwidth - 100 - 3 * margin) / 2, (realheight - 100 - 3 * margin) / 2), string.Empty);
			GUI.Label(new Rect(50 + margin + (realwidth - 100 - 3 * margin) / 2 + margin, 50 + margin, (realwidth - 100 - 3 * margin) / 2, (realheight - 100 - 3 * margin) / 2 * 1 / 5), "Front View");
			GUI.Label(new Rect(50 + margin + (realwidth - 100 - 3 * margin) / 2 + margin, 50 + margin + (realheight - 100 - 3 * margin) / 2 * 1 / 5, (realwidth - 100 - 3 * margin) / 2, (realheight - 100 - 3 * margin) / 2 * 4 / 5), (Texture)Resources.Load(RuntimeServices.op_Addition(RuntimeServices.op_Addition("materials/", Application.loadedLevelName), "front")));
			GUI.Button(new Rect(50 + margin, 50 + margin + (realheight - 100 - 3 * margin) / 2 + margin, (realwidth - 100 - 3 * margin) / 2, (realheight - 100 - 3 * margin) / 2), string.Empty);
			GUI.Label(new Rect(50 + margin, 50 + margin + (realheight - 100 - 3 * margin) / 2 + margin, (realwidth - 100 - 3 * margin) / 2, (realheight - 100 - 3 * margin) / 2 * 1 / 5), "Side View");
			GUI.Label(new Rect(50 + margin, 50 + margin + (realheight - 100 - 3 * margin) / 2 + margin + (realheight - 100 - 3 * margin) / 2 * 1 / 5, (realwidth - 100 - 3 * margin) / 2, (realheight - 100 - 3 * margin) / 2 * 4 / 5), (Texture)Resources.Load(RuntimeServices.op_Addition(RuntimeServices.op_Addition("materials/", Application.loadedLevelName), "side")));
			GUI.Button(new Rect(50 + margin + (realwidth - 100 - 3 * margin) / 2 + margin, 50 + margin + (realheight - 100 - 3 * margin) / 2 + margin, (realwidth - 100 - 3 * margin) / 2, (realheight - 100 - 3 * margin) / 2), string.Empty);
			GUI.Label(new Rect(50 + margin + (realwidth - 100 - 3 * margin) / 2 + margin, 50 + margin + (realheight - 100 - 3 * margin) / 2 + margin, (realwidth - 100 - 3 * margin) / 2, (realheight - 100 - 3 * margin) / 2 * 1 / 5), "Top View");
			GUI.Label(new Rect(50 + margin + (realwidth - 100 - 3 * margin) / 2 + margin, 50 + margin + (realheight - 100 - 3 * margin) / 2 + margin + (realheight - 100 - 3 * margin) / 2 * 1 / 5, (realwidth - 100 - 3 * margin) / 2, (realheight - 100 - 3 * margin) / 2 * 4 / 5), (Texture)Resources.Load(RuntimeServices.op_Addition(RuntimeServices.op_Addition("materials/", Application.loadedLevelName), "top")));
		}
		// The finish button covers the whole screen with the solve time. A tap returns to "intro"
		// and may store the time as the level's best.
		if (RuntimeServices.ToBool(gameOver))
		{
			GUIStyle style = new GUIStyle(GUI.skin.button);
			style.fontSize = 25;
			style.wordWrap = true;
			if (GUI.Button(new Rect(0, 0, realwidth, realheight), RuntimeServices.op_Addition(RuntimeServices.op_Addition("Successfully solved within ", timebar()), "\n(Tap to continue...)"), style))
			{
				Application.LoadLevel("intro");
				Debug.Log(PlayerPrefs.GetString(RuntimeServices.op_Addition(Application.loadedLevelName, "min"), string.Empty));
				// Best time is stored as two zero-padded strings under the level name plus "min"
				// and "sec". The new time is saved if either key is empty, if its minutes are
				// fewer, or if the minutes are equal and its seconds are fewer. For example,
				// stored "01","20" is replaced by "01","05", but not by "02","00".
				if (PlayerPrefs.GetString(RuntimeServices.op_Addition(Application.loadedLevelName, "min"), string.Empty) == string.Empty || PlayerPrefs.GetString(RuntimeServices.op_Addition(Application.loadedLevelName, "sec"), string.Empty) == string.Empty)
				{
					PlayerPrefs.SetString(RuntimeServices.op_Addition(Application.loadedLevelName, "sec"), getSec());
					PlayerPrefs.SetString(RuntimeServices.op_Addition(Application.loadedLevelName, "min"), getMin());
				}
				else if (UnityBuiltins.parseInt(PlayerPrefs.GetString(RuntimeServices.op_Addition(Application.loadedLevelName, "min"), string.Empty)) > UnityBuiltins.parseInt(getMin()))
				{
					PlayerPrefs.SetString(RuntimeServices.op_Addition(Application.loadedLevelName, "sec"), getSec());
					PlayerPrefs.SetString(RuntimeServices.op_Addition(Application.loadedLevelName, "min"), getMin());
				}
				else if (UnityBuiltins.parseInt(PlayerPrefs.GetString(RuntimeServices.op_Addition(Application.loadedLevelName, "min"), string.Empty)) == UnityBuiltins.parseInt(getMin()) && UnityBuiltins.parseInt(PlayerPrefs.GetString(RuntimeServices.op_Addition(Application.loadedLevelName, "sec"), string.Empty)) > UnityBuiltins.parseInt(getSec()))
				{
					PlayerPrefs.SetString(RuntimeServices.op_Addition(Application.loadedLevelName, "sec"), getSec());
					PlayerPrefs.SetString(RuntimeServices.op_Addition(Application.loadedLevelName, "min"), getMin());
				}
			}
		}
		// Setting the skin to null returns to the default skin, so the tutorial font changes below
		// apply to the default skin and not to MenuSkin.
		GUI.skin = null;
		if (Application.loadedLevelName == "howtoplay")
		{
			// Font size scales with screen height. A 600-pixel height gives size 30.
			GUI.skin.box.fontSize = (int)(realheight / 20);
			GUI.skin.button.fontSize = (int)(realheight / 20);
			GUI.skin.box.wordWrap = true;
			GUI.skin.box.alignment = TextAnchor.MiddleLeft;
			// Steps 0, 1, 3, 5, 7, 9 and 11 cover the screen with a text page and disable the
			// buttons. Steps 2, 4, 6, 8, 10 and 12 show no page and enable the buttons, so the
			// player can try the described action.
			if (instruction == 0)
			{
				GUI.Box(new Rect(0, 0, realwidth, realheight), "Welcome to Soma Cubes!\n\nPurpose of this game is to construct a specified 3D shape by using various combinations of given 7 different pieces.\n\nClick continue button in order to follow instructions.");
				guienabled = false;
			}
			else if (instruction == 1)
			{
				GUI.Box(new Rect(0, 0, realwidth, realheight), "Step 1)\n\nIn order to see the shape to be built and view of the shape from different point of view, firstly click continue button and then keep down the button residing on the top-left corner.");
				guienabled = false;
			}
			else if (instruction == 2)
			{
				guienabled = true;
			}
			else if (instruction == 3)
			{
				GUI.Box(new Rect(0, 0, realwidth, realheight), "Step 2)\n\nIn order to move any piece, firstly click continue button and then click any piece.");
				guienabled = false;
			}
			else if (instruction == 4)
			{
				guienabled = true;
			}
			else if (instruction == 5)
			{
				GUI.Box(new Rect(0, 0, realwidth, realheight), "Step 3)\n\nIn order to move any piece on horizontal plane, firstly click continue button and then drag the joystick residing on bottom left corner towards any direction you want.");
				guienabled = false;
			}
			else if (instruction == 6)
			{
				guienabled = true;
			}
			else if (instruction == 7)
			{
				GUI.Box(new Rect(0, 0, realwidth, realheight), "Step 4)\n\nFirstly click continue button and then \n\nIn order to move any piece on vertical plane, drag the joystick residing on bottom right corner towards up or down.\n\nIn order to rotate any piece, drag the joystick residing on bottom right towards left or right.");
				guienabled = false;
			}
			else if (instruction == 8)
			{
				guienabled = true;
			}
			else if (instruction == 9)
			{
				GUI.Box(new Rect(0, 0, realwidth, realheight), "Step 5)\n\nFirstly click continue button and then \n\nIn order to zoom +/- the game table, drag the screen towards up/down.\n\nIn order to rotate the game table, drag the screen towards left/right.");
				guienabled = false;
			}
			else if (instruction == 10)
			{
				guienabled = true;
			}
			else if (instruction == 11)
			{
				GUI.Box(new Rect(0, 0, realwidth, realheight), "Step 6)\n\nIn order to go to main menu, firstly click continue button and click the button residing on the top-right corner.");
				guienabled = false;
			}
			else if (instruction == 12)
			{
				guienabled = true;
			}
			// Drawn on every tutorial step, including the practice steps, so the player always has
			// a way to advance.
			if (GUI.Button(new Rect(realwidth / 2 - 75, realheight - 50, 150, 50), "continue"))
			{
				if (instruction == 12)
				{
					instruction = 0;
				}
				else
				{
					instruction++;
				}
			}
		}
	}

	/// <summary>
	/// Runs the timer, re-lays out the joystick on resize, tracks the drag, and fires at most one
	/// move per frame when the knob is pushed far enough.
	/// </summary>
	public virtual void Update()
	{
		if (!RuntimeServices.ToBool(gameOver))
		{
			totaltime += Time.deltaTime;
		}
		// Screen size is compared with the cached size each frame. A change repeats Start's layout
		// but leaves the timer and game state as they are.
		if (Screen.width != realwidth || Screen.height != realheight)
		{
			realwidth = Screen.width;
			realheight = Screen.height;
			float size = realwidth * 3 / 20;
			Rect inset = gameObject.guiTexture.pixelInset;
			inset.width = size;
			inset.height = size;
			gameObject.guiTexture.pixelInset = inset;
			offset = inset.width / 2;
			circleradius = (float)offset;
			inset.x = (float)offset;
			inset.y = (float)offset;
			gameObject.guiTexture.pixelInset = inset;
			x = inset.x;
			y = inset.y;
			GUITexture circle = gameObject.transform.FindChild("circle").guiTexture;
			Rect circleInset = circle.pixelInset;
			circleInset.x = x - circleradius / 2;
			circleInset.y = y - circleradius / 2;
			circleInset.width = inset.width + circleradius;
			circleInset.height = inset.width + circleradius;
			circle.pixelInset = circleInset;
		}
		// Dragging works only while the pointer is on the knob and a piece is selected, meaning
		// mainclickeventhandler.clicked is not null.
		if (onclickleft && mainclickeventhandler.clicked != null)
		{
			// A drag starts only on the frame the button goes down. Holding the button after a
			// reset does not start dragging again.
			if (Input.GetMouseButton(0))
			{
				if (joystickdragging)
				{
					Rect inset = gameObject.guiTexture.pixelInset;
					// Centres the knob on the pointer. The width is used for both axes because
					// Start keeps the knob square.
					inset.x = Input.mousePosition.x - inset.width / 2;
					inset.y = Input.mousePosition.y - inset.width / 2;
					gameObject.guiTexture.pixelInset = inset;
				}
				else if (Input.GetMouseButtonDown(0))
				{
					joystickdragging = true;
				}
			}
			else
			{
				// On release, the knob snaps back to its home corner.
				joystickdragging = false;
				Rect inset = gameObject.guiTexture.pixelInset;
				inset.x = x;
				inset.y = y;
				gameObject.guiTexture.pixelInset = inset;
			}
		}
		// Runs every frame, not only while dragging. It measures how far the knob corner is from
		// home. With circleradius 60, the knob must move more than 70 pixels.
		if (Mathf.Pow(Mathf.Pow(gameObject.guiTexture.pixelInset.x - x, 2) + Mathf.Pow(gameObject.guiTexture.pixelInset.y - y, 2), 0.5F) > circleradius + 10)
		{
			// Atan of dy/dx gives an angle from -90 to 90 degrees, which cannot tell left from
			// right. The x comparison below supplies that. If dx is 0, the division gives an
			// infinity, and Atan returns +/-90.
			float angle = Mathf.Atan((gameObject.guiTexture.pixelInset.y - y) / (gameObject.guiTexture.pixelInset.x - x)) * 180 / Mathf.PI;
			// The camera's yaw, from 0 to 360, picks one of four 90-degree sectors. Each sector
			// turns the on-screen direction into a different world axis, so a push moves the piece
			// the way the player sees it.
			float cameraYaw = Camera.main.transform.rotation.eulerAngles.y;
			Debug.Log(angle);
			// Knob pushed left of home. In this branch, angle < -45 means mostly up, angle > 45
			// means mostly down, and the rest means mostly left. With yaw 315 to 45: up calls
			// funright, down calls funleft, and left calls funup.
			if (x > gameObject.guiTexture.pixelInset.x)
			{
				if (angle < -45)
				{
					if (cameraYaw >= 315 || cameraYaw < 45)
					{
						StartCoroutine_Auto(funright());
					}
					else if (cameraYaw >= 225 && cameraYaw < 315)
					{
						StartCoroutine_Auto(funup());
					}
					else if (cameraYaw >= 135 && cameraYaw < 225)
					{
						StartCoroutine_Auto(funleft());
					}
					else if (cameraYaw >= 45 && cameraYaw < 135)
					{
						StartCoroutine_Auto(fundown());
					}
				}
				else if (angle > 45)
				{
					if (cameraYaw >= 315 || cameraYaw < 45)
					{
						StartCoroutine_Auto(funleft());
					}
					else if (cameraYaw >= 225 && cameraYaw < 315)
					{
						StartCoroutine_Auto(fundown());
					}
					else if (cameraYaw >= 135 && cameraYaw < 225)
					{
						StartCoroutine_Auto(funright());
					}
					else if (cameraYaw >= 45 && cameraYaw < 135)
					{
						StartCoroutine_Auto(funup());
					}
				}
				else if (angle >= -45 && angle <= 45)
				{
					// Mostly-left push. Each camera sector picks the move that matches "left" on
					// screen.
					if (cameraYaw >= 315 || cameraYaw < 45)
					{
						StartCoroutine_Auto(funup());
					}
					else if (cameraYaw >= 225 && cameraYaw < 315)
					{
						StartCoroutine_Auto(funleft());
					}
					else if (cameraYaw >= 135 && cameraYaw < 225)
					{
						StartCoroutine_Auto(fundown());
					}
					else if (cameraYaw >= 45 && cameraYaw < 135)
					{
						StartCoroutine_Auto(funright());
					}
				}
			}
			else if (angle > 45)
			{
				// Knob at or right of home. Here angle > 45 means mostly up, angle < -45 means
				// mostly down, and the rest means mostly right. Up and down map the same way as in
				// the left branch, and right is the opposite of left.
				if (cameraYaw >= 315 || cameraYaw < 45)
				{
					StartCoroutine_Auto(funright());
				}
				else if (cameraYaw >= 225 && cameraYaw < 315)
				{
					StartCoroutine_Auto(funup());
				}
				else if (cameraYaw >= 135 && cameraYaw < 225)
				{
					StartCoroutine_Auto(funleft());
				}
				else if (cameraYaw >= 45 && cameraYaw < 135)
				{
					StartCoroutine_Auto(fundown());
				}
			}
			else if (angle < -45)
			{
				if (cameraYaw >= 315 || cameraYaw < 45)
				{
					StartCoroutine_Auto(funleft());
				}
				else if (cameraYaw >= 225 && cameraYaw < 315)
				{
					StartCoroutine_Auto(fundown());
				}
				else if (cameraYaw >= 135 && cameraYaw < 225)
				{
					StartCoroutine_Auto(funright());
				}
				else if (cameraYaw >= 45 && cameraYaw < 135)
				{
					StartCoroutine_Auto(funup());
				}
			}
			else if (angle >= -45 && angle <= 45)
			{
				if (cameraYaw >= 315 || cameraYaw < 45)
				{
					StartCoroutine_Auto(fundown());
				}
				else if (cameraYaw >= 225 && cameraYaw < 315)
				{
					StartCoroutine_Auto(funright());
				}
				else if (cameraYaw >= 135 && cameraYaw < 225)
				{
					StartCoroutine_Auto(funup());
				}
				else if (cameraYaw >= 45 && cameraYaw < 135)
				{
					StartCoroutine_Auto(funleft());
				}
			}
			// Snapping home straight after firing means one push gives one unit move. A new move
			// needs a new press and drag.
			reset();
		}
	}

	/// <summary>
	/// Stops dragging and puts the knob back on its home corner (x, y).
	/// </summary>
	public virtual void reset()
	{
		joystickdragging = false;
		Rect inset = gameObject.guiTexture.pixelInset;
		inset.x = x;
		inset.y = y;
		gameObject.guiTexture.pixelInset = inset;
	}

	/// <summary>
	/// Unity sends these mouse callbacks to this GUI element. They keep the static onclickleft in
	/// line with whether the pointer is on the knob.
	/// </summary>
	public virtual void OnMouseEnter()
	{
		onclickleft = true;
	}

	public virtual void OnMouseExit()
	{
		onclickleft = false;
	}

	public virtual void OnMouseDown()
	{
		onclickleft = true;
	}

	/// <summary>
	/// Walks the children SubCube1, SubCube2, ... under piece/Cube_temp and stops at the first
	/// missing number, so the numbering must have no gaps. If there are no sub-cubes it returns
	/// true.
	/// </summary>
	public virtual bool BorderCheck(string piece)
	{
		int index = 1;
		bool done = false;
		// Each pass looks up the next numbered sub-cube. The loop ends when a lookup returns null.
		for (; !done; index++)
		{
			GameObject subCube = GameObject.Find(RuntimeServices.op_Addition(RuntimeServices.op_Addition(piece, "/Cube_temp/SubCube"), index));
			// The parent is looked up only for the log line below.
			GameObject parent = GameObject.Find(RuntimeServices.op_Addition(piece, "/Cube_temp"));
			if (subCube == null)
			{
				done = true;
			}
			else
			{
				Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("SubCube", index), "="), subCube.transform.position), "-Parent"), parent.transform.position));
				Vector3 position = subCube.transform.position;
				// Only world x and z are checked, each within -0.1 to 9.1. The 0.1 margin absorbs
				// float drift from the 0.1-step moves. The first sub-cube outside this range
				// returns false at once.
				if (position.x < -0.1f || position.x > 9.1f || position.z < -0.1f || position.z > 9.1f)
				{
					return false;
				}
			}
		}
		return true;
	}

	/// <summary>
	/// Tries to move the selected piece one unit toward -x. fundown, funleft and funright follow
	/// the same steps on +x, -z and +z. The "Cube_temp" copy moves first, then after a short wait
	/// the move is either kept on "Cube" or undone.
	/// </summary>
	public virtual IEnumerator funup()
	{
		// If a move is already running, this call ends at once without moving anything.
		if (RuntimeServices.ToBool(flag))
		{
			flag = false;
			operation = "Up";
			int i = 1;
			// Ten steps of 0.1 move the copy one unit. The object is looked up again on each step.
			while (i <= 10)
			{
				Transform temp = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube_temp")).transform;
				Vector3 tempPosition = temp.position;
				tempPosition.x = tempPosition.x - 0.1f;
				temp.position = tempPosition;
				i++;
			}
			// The wait gives the collision handler a frame to set
			// collidereventhandler.collision_state for the copy's new position.
			yield return new WaitForSeconds(0.02f);
			// A collision, or any sub-cube leaving the board, rejects the move. The copy is then
			// put back on Cube's position, so the two stay together.
			if (collidereventhandler.collision_state || !BorderCheck(mainclickeventhandler.clicked))
			{
				audio.PlayOneShot(collide);
				Debug.Log("Collided!");
				collidereventhandler.collision_state = false;
				// The shared collision flag is cleared on both paths, so the next move starts with
				// no stale collision.
				GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube_temp")).transform.position = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube")).transform.position;
				Debug.Log(RuntimeServices.op_Addition("State:", collidereventhandler.collision_state));
			}
			else
			{
				audio.PlayOneShot(sparkle);
				GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Smoke")).particleSystem.Stop(true);
				GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Sparkle")).particleSystem.Play(true);
				collidereventhandler.collision_state = false;
				Debug.Log(RuntimeServices.op_Addition("Not Collided", mainclickeventhandler.clicked));
				// The accepted move is applied to "Cube" as a whole unit, which brings it level
				// with the copy already moved.
				Transform cube = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube")).transform;
				Vector3 cubePosition = cube.position;
				cubePosition.x = cubePosition.x - 1;
				cube.position = cubePosition;
				// Sparkle particles play for 0.2 seconds, then the smoke effect comes back.
				yield return new WaitForSeconds(0.2f);
				GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Sparkle")).particleSystem.Stop(true);
				GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Smoke")).particleSystem.Play(true);
			}
			// The win check runs after every move attempt, accepted or rejected.
			GameCheck.restartit();
			if (GameCheck.checkAll())
			{
				gameOver = true;
			}
			// Cleared only at the end, after both waits, so moves cannot overlap.
			flag = true;
		}
	}

	/// <summary>
	/// Same steps as funup, but on +x and with operation "Down".
	/// </summary>
	public virtual IEnumerator fundown()
	{
		if (RuntimeServices.ToBool(flag))
		{
			flag = false;
			operation = "Down";
			int i = 1;
			while (i <= 10)
			{
				Transform temp = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube_temp")).transform;
				Vector3 tempPosition = temp.position;
				tempPosition.x = tempPosition.x + 0.1f;
				temp.position = tempPosition;
				i++;
			}
			yield return new WaitForSeconds(0.02f);
			if (collidereventhandler.collision_state || !BorderCheck(mainclickeventhandler.clicked))
			{
				audio.PlayOneShot(collide);
				Debug.Log("Collided!");
				collidereventhandler.collision_state = false;
				GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube_temp")).transform.position = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube")).transform.position;
				Debug.Log(RuntimeServices.op_Addition("State:", collidereventhandler.collision_state));
			}
			else
			{
				audio.PlayOneShot(sparkle);
				GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Smoke")).particleSystem.Stop(true);
				GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Sparkle")).particleSystem.Play(true);
				collidereventhandler.collision_state = false;
				Debug.Log(RuntimeServices.op_Addition("Not Collided", mainclickeventhandler.clicked));
				Transform cube = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube")).transform;
				Vector3 cubePosition = cube.position;
				cubePosition.x = cubePosition.x + 1;
				cube.position = cubePosition;
				yield return new WaitForSeconds(0.2f);
				GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Sparkle")).particleSystem.Stop(true);
				GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Smoke")).particleSystem.Play(true);
			}
			GameCheck.restartit();
			if (GameCheck.checkAll())
			{
				gameOver = true;
			}
			flag = true;
		}
	}

	/// <summary>
	/// Same steps as funup, but on -z and with operation "Left".
	/// </summary>
	public virtual IEnumerator funleft()
	{
		if (RuntimeServices.ToBool(flag))
		{
			flag = false;
			operation = "Left";
			int i = 1;
			while (i <= 10)
			{
				Transform temp = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube_temp")).transform;
				Vector3 tempPosition = temp.position;
				tempPosition.z = tempPosition.z - 0.1f;
				temp.position = tempPosition;
				i++;
			}
			yield return new WaitForSeconds(0.02f);
			if (collidereventhandler.collision_state || !BorderCheck(mainclickeventhandler.clicked))
			{
				audio.PlayOneShot(collide);
				Debug.Log("Collided!left");
				collidereventhandler.collision_state = false;
				GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube_temp")).transform.position = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube")).transform.position;
				Debug.Log(RuntimeServices.op_Addition("State:", collidereventhandler.collision_state));
			}
			else
			{
				audio.PlayOneShot(sparkle);
				GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Smoke")).particleSystem.Stop(true);
				GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Sparkle")).particleSystem.Play(true);
				collidereventhandler.collision_state = false;
				Debug.Log(RuntimeServices.op_Addition("Not Collided", mainclickeventhandler.clicked));
				Transform cube = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube")).transform;
				Vector3 cubePosition = cube.position;
				cubePosition.z = cubePosition.z - 1;
				cube.position = cubePosition;
				yield return new WaitForSeconds(0.2f);
				GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Sparkle")).particleSystem.Stop(true);
				GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Smoke")).particleSystem.Play(true);
			}
			GameCheck.restartit();
			if (GameCheck.checkAll())
			{
				gameOver = true;
			}
			flag = true;
		}
	}

	/// <summary>
	/// Same steps as funup, but on +z and with operation "Right".
	/// </summary>
	public virtual IEnumerator funright()
	{
		if (RuntimeServices.ToBool(flag))
		{
			flag = false;
			operation = "Right";
			int i = 1;
			while (i <= 10)
			{
				Transform temp = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube_temp")).transform;
				Vector3 tempPosition = temp.position;
				tempPosition.z = tempPosition.z + 0.1f;
				temp.position = tempPosition;
				i++;
			}
			yield return new WaitForSeconds(0.02f);
			if (collidereventhandler.collision_state || !BorderCheck(mainclickeventhandler.clicked))
			{
				audio.PlayOneShot(collide);
				Debug.Log("Collided!");
				collidereventhandler.collision_state = false;
				GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube_temp")).transform.position = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube")).transform.position;
				Debug.Log(RuntimeServices.op_Addition("State:", collidereventhandler.collision_state));
			}
			else
			{
				audio.PlayOneShot(sparkle);
				GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Smoke")).particleSystem.Stop(true);
				GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Sparkle")).particleSystem.Play(true);
				collidereventhandler.collision_state = false;
				Debug.Log(RuntimeServices.op_Addition("Not Collided", mainclickeventhandler.clicked));
				Transform cube = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube")).transform;
				Vector3 cubePosition = cube.position;
				cubePosition.z = cubePosition.z + 1;
				cube.position = cubePosition;
				yield return new WaitForSeconds(0.2f);
				GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Sparkle")).particleSystem.Stop(true);
				GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Smoke")).particleSystem.Play(true);
			}
			GameCheck.restartit();
			if (GameCheck.checkAll())
			{
				gameOver = true;
			}
			flag = true;
		}
	}

	/// <summary>
	/// Formats totaltime as zero-padded "mm:ss", rounded to the nearest second. For example, 125.4
	/// s rounds to 125, giving 2 minutes and 5 seconds, shown as "02:05". 59.6 s rounds to 60 and
	/// shows "01:00". Minutes are not capped, so 100 or more shows three digits.
	/// </summary>
	public virtual string timebar()
	{
		string minutesText = null;
		string secondsText = null;
		int seconds = (int)(Mathf.Round((float)totaltime) % 60);
		// Mathf.Round returns a float, so this is float division. The int cast then drops the
		// fraction: 125 / 60 = 2.08, which becomes 2.
		int minutes = (int)(Mathf.Round((float)totaltime) / 60);
		if (minutes < 10)
		{
			minutesText = RuntimeServices.op_Addition("0", minutes);
		}
		else
		{
			minutesText = RuntimeServices.op_Addition(string.Empty, minutes);
		}
		if (seconds < 10)
		{
			secondsText = RuntimeServices.op_Addition("0", seconds);
		}
		else
		{
			secondsText = RuntimeServices.op_Addition(string.Empty, seconds);
		}
		return RuntimeServices.op_Addition(RuntimeServices.op_Addition(minutesText, ":"), secondsText);
	}

	/// <summary>
	/// Seconds part of timebar, as a two-digit string, used when saving the best time.
	/// </summary>
	public virtual string getSec()
	{
		string secondsText = null;
		int seconds = (int)(Mathf.Round((float)totaltime) % 60);
		if (seconds < 10)
		{
			secondsText = RuntimeServices.op_Addition("0", seconds);
		}
		else
		{
			secondsText = RuntimeServices.op_Addition(string.Empty, seconds);
		}
		return secondsText;
	}

	/// <summary>
	/// Minutes part of timebar, zero-padded to at least two digits, used for the best-time
	/// comparison and save.
	/// </summary>
	public virtual string getMin()
	{
		string minutesText = null;
		int minutes = (int)(Mathf.Round((float)totaltime) / 60);
		if (minutes < 10)
		{
			minutesText = RuntimeServices.op_Addition("0", minutes);
		}
		else
		{
			minutesText = RuntimeServices.op_Addition(string.Empty, minutes);
		}
		return minutesText;
	}
}
