/*
 * Shows a paged menu of challenge tiles, three per page, and loads the level a tapped tile names.
 * Start allocates the 5x3 picture and name grids and loads the indicator textures before calling
 * restart, which fills the grids. Update turns horizontal mouse drags into a counter that steps
 * pageNumber within 1..5 and refills the grids. OnGUI draws grid row pageNumber - 1 with each
 * tile's stored best time, then createPaging draws the page dots.
 */
using UnityEngine;
using System;

[Serializable]
public partial class challangesscript : MonoBehaviour {
	public GUISkin MenuSkin;
	/// <summary>
	/// Current page, counted from 1; OnGUI shows grid row pageNumber - 1, and Update only steps it
	/// within 1..5.
	/// </summary>
	public int pageNumber;
	public Texture2D[,] challanges;
	public string[,] challangesname;
	public Texture2D cube;
	public Texture2D pagepassive;
	public Texture2D pageactive;
	public bool dragging;
	/// <summary>
	/// Drag counter that changes by one for each frame with horizontal motion, whatever the
	/// distance. It is not cleared on release, so counts carry over between drags.
	/// </summary>
	public int status;
	/// <summary>
	/// Below page 5 this rewrites rows 0..3 with named challenges and returns; on page 5 it fills
	/// row 4 with the lock picture and LOCKED. Nothing is ever cleared, so cells written earlier
	/// keep their values.
	/// </summary>
	public virtual void restart () {
		if ( pageNumber < 5 ) {
			challanges [0, 0] = ((Texture2D)(Resources.Load ( "materials/cube" )) );
			challangesname [0, 0] = "CUBE";
			challanges [0, 1] = ((Texture2D)(Resources.Load ( "materials/bear" )) );
			challangesname [0, 1] = "BEAR";
			challanges [0, 2] = ((Texture2D)(Resources.Load ( "materials/space shuttle" )) );
			challangesname [0, 2] = "SPACE SHUTTLE";
			challanges [1, 0] = ((Texture2D)(Resources.Load ( "materials/snake" )) );
			challangesname [1, 0] = "SNAKE";
			challanges [1, 1] = ((Texture2D)(Resources.Load ( "materials/tunnel" )) );
			challangesname [1, 1] = "TUNNEL";
			challanges [1, 2] = ((Texture2D)(Resources.Load ( "materials/dog" )) );
			challangesname [1, 2] = "DOG";
			challanges [2, 0] = ((Texture2D)(Resources.Load ( "materials/chair" )) );
			challangesname [2, 0] = "CHAIR";
			challanges [2, 1] = ((Texture2D)(Resources.Load ( "materials/angel" )) );
			challangesname [2, 1] = "ANGEL";
			challanges [2, 2] = ((Texture2D)(Resources.Load ( "materials/lion" )) );
			challangesname [2, 2] = "LION";
			challanges [3, 0] = ((Texture2D)(Resources.Load ( "materials/airplane" )) );
			challangesname [3, 0] = "AIRPLANE";
			challanges [3, 1] = ((Texture2D)(Resources.Load ( "materials/elephant" )) );
			challangesname [3, 1] = "ELEPHANT";
			challanges [3, 2] = ((Texture2D)(Resources.Load ( "materials/arrow" )) );
			challangesname [3, 2] = "ARROW";
			return;
		}
		for (int i = 4; i < 5; ++i) {
			for (int j = 0; j < 3; ++j) {
				challanges [i, j] = ((Texture2D)(Resources.Load ( "materials/Lock" )) );
				challangesname [i, j] = "LOCKED";
			}
		}
	}
	public virtual void Start () {
		Screen.orientation = ScreenOrientation.Landscape;
		challanges = new Texture2D [5, 3];
		challangesname = new string [5, 3];
		pagepassive = ((Texture2D)(Resources.Load ( "materials/Target" )) );
		pageactive = ((Texture2D)(Resources.Load ( "materials/TargetActive" )) );
		restart ();
	}
	public virtual void Update () {
		if ( Input.GetMouseButton ( 0 ) ) {
			if ( dragging ) {
				Debug.Log ( "dragging" );
				// Leftward motion raises the counter, which leads to the next page. Example: six
				// frames of leftward motion take status from 0 to 6, which passes 5 and advances
				// one page.
				if ( Input.GetAxis ( "Mouse X" ) > 0 ) {
					status -= 1;
				} else if ( Input.GetAxis ( "Mouse X" ) < 0 )
				status += 1;
				Debug.Log ( status );
				if ( status > 5 ) {
					if ( pageNumber < 5 ) {
						pageNumber += 1;
						restart ();
						// Clearing dragging means another page turn needs the button released and
						// pressed again.
						dragging = false;
					}
					status = 0;
					return;
				}
				if ( status < - 5 ) {
					if ( pageNumber > 1 ) {
						pageNumber -= 1;
						restart ();
						dragging = false;
					}
					status = 0;
				}
				return;
			}
			// The press frame only arms dragging; motion on that frame is not counted.
			if ( Input.GetMouseButtonDown ( 0 ) )
			dragging = true;
		} else
		dragging = false;
	}
	public virtual void OnGUI () {
		GUI.skin = MenuSkin;
		double height = Screen.height;
		double width = Screen.width;
		double challangeswidth = 0;
		// The tiles are drawn only when width/6 < height/2. Example: at 1200x800, 200 < 400, so
		// tiles are drawn; a screen three times as wide as it is tall gets just the cube box.
		if ( width / 6 >= height / 2 ) {
			challangeswidth = height / 2;
			GUI.Box ( new Rect ( 0, 0, ((float)challangeswidth), ((float)challangeswidth) ), cube );
		} else {
			int offset = 20;
			// A 40x40 home button sits 20 px from the right edge and loads the scene intro. Its
			// texture is loaded again on every OnGUI call.
			if ( GUI.Button ( new Rect ( ((float)(width - offset - 40)), 5, 40, 40 ), ((Texture2D)(Resources.Load ( "materials/homebutton" )) ) ) )
			Application.LoadLevel ( "intro" );
			// This runs once, for row pageNumber - 1.
			for (int page = pageNumber - 1; page < pageNumber; ++page) {
				for (int j = 0; j < 3; ++j) {
					// Each tile is a third of the width minus 40 px and two thirds of the height
					// tall. At 1200x800, tile 1 starts at x 420 and is 360 wide and about 533
					// tall.
					if ( GUI.Button ( new Rect ( ((float)(offset + j * (width / 3))), offset + 30, ((float)(width / 3 - 2 * offset)), ((float)(height * 2 / 3)) ), string.Empty ) )
					Application.LoadLevel ( challangesname [page, j].ToLower () );
					// The name takes the top sixth of the tile, the picture the next four sixths
					// and the best time the last sixth.
					GUI.Label ( new Rect ( ((float)(offset + j * (width / 3))), offset + 30, ((float)(width / 3 - 2 * offset)), ((float)(height * 2 / 3 * 1 / 6)) ), challangesname [page, j] );
					GUI.Label ( new Rect ( ((float)(offset + j * (width / 3))), ((float)(offset + 30 + height * 2 / 3 * 1 / 6)), ((float)(width / 3 - 2 * offset)), ((float)(height * 2 / 3 * 4 / 6)) ), challanges [page, j] );
					// The keys are the lower-cased name plus min or sec, for example cubemin and
					// cubesec. A missing key shows --.
					GUI.Label ( new Rect ( ((float)(offset + j * (width / 3))), ((float)(offset + 30 + height * 2 / 3 * 5 / 6)), ((float)(width / 3 - 2 * offset)), ((float)(height * 2 / 3 * 1 / 6)) ), "The Best time: " + PlayerPrefs.GetString ( challangesname [page, j].ToLower () + "min", "--" ) + ":" + PlayerPrefs.GetString ( challangesname [page, j].ToLower () + "sec", "--" ) );
				}
			}
		}
		createPaging ( ((int)width), ((int)height) );
	}
	/// <summary>
	/// Draws five 25 px dots centred on the screen, with the dot at position pageNumber - 1 active;
	/// other values draw none. The integer arguments make width / 2 and height / 3 integer
	/// division. Example at 1200x800: the first dot is at x 537.5, and y is 400 + 266 - 12.5 + 30 =
	/// 683.5.
	/// </summary>
	public virtual void createPaging (int width, int height) {
		if ( pageNumber == 1 ) {
			GUI.Label ( new Rect ( width / 2 - 12.5f - 25 - 25, height / 2 + height / 3 - 12.5f + 30, 25, 25 ), pageactive );
			GUI.Label ( new Rect ( width / 2 - 12.5f - 25, height / 2 + height / 3 - 12.5f + 30, 25, 25 ), pagepassive );
			GUI.Label ( new Rect ( width / 2 - 12.5f, height / 2 + height / 3 - 12.5f + 30, 25, 25 ), pagepassive );
			GUI.Label ( new Rect ( width / 2 + 12.5f, height / 2 + height / 3 - 12.5f + 30, 25, 25 ), pagepassive );
			GUI.Label ( new Rect ( width / 2 + 12.5f + 25, height / 2 + height / 3 - 12.5f + 30, 25, 25 ), pagepassive );
			return;
		}
		if ( pageNumber == 2 ) {
			GUI.Label ( new Rect ( width / 2 - 12.5f - 25 - 25, height / 2 + height / 3 - 12.5f + 30, 25, 25 ), pagepassive );
			GUI.Label ( new Rect ( width / 2 - 12.5f - 25, height / 2 + height / 3 - 12.5f + 30, 25, 25 ), pageactive );
			GUI.Label ( new Rect ( width / 2 - 12.5f, height / 2 + height / 3 - 12.5f + 30, 25, 25 ), pagepassive );
			GUI.Label ( new Rect ( width / 2 + 12.5f, height / 2 + height / 3 - 12.5f + 30, 25, 25 ), pagepassive );
			GUI.Label ( new Rect ( width / 2 + 12.5f + 25, height / 2 + height / 3 - 12.5f + 30, 25, 25 ), pagepassive );
		} else {
			if ( pageNumber == 3 ) {
				GUI.Label ( new Rect ( width / 2 - 12.5f - 25 - 25, height / 2 + height / 3 - 12.5f + 30, 25, 25 ), pagepassive );
				GUI.Label ( new Rect ( width / 2 - 12.5f - 25, height / 2 + height / 3 - 12.5f + 30, 25, 25 ), pagepassive );
				GUI.Label ( new Rect ( width / 2 - 12.5f, height / 2 + height / 3 - 12.5f + 30, 25, 25 ), pageactive );
				GUI.Label ( new Rect ( width / 2 + 12.5f, height / 2 + height / 3 - 12.5f + 30, 25, 25 ), pagepassive );
				GUI.Label ( new Rect ( width / 2 + 12.5f + 25, height / 2 + height / 3 - 12.5f + 30, 25, 25 ), pagepassive );
			} else {
				if ( pageNumber == 4 ) {
					GUI.Label ( new Rect ( width / 2 - 12.5f - 25 - 25, height / 2 + height / 3 - 12.5f + 30, 25, 25 ), pagepassive );
					GUI.Label ( new Rect ( width / 2 - 12.5f - 25, height / 2 + height / 3 - 12.5f + 30, 25, 25 ), pagepassive );
					GUI.Label ( new Rect ( width / 2 - 12.5f, height / 2 + height / 3 - 12.5f + 30, 25, 25 ), pagepassive );
					GUI.Label ( new Rect ( width / 2 + 12.5f, height / 2 + height / 3 - 12.5f + 30, 25, 25 ), pageactive );
					GUI.Label ( new Rect ( width / 2 + 12.5f + 25, height / 2 + height / 3 - 12.5f + 30, 25, 25 ), pagepassive );
				} else {
					if ( pageNumber == 5 ) {
						GUI.Label ( new Rect ( width / 2 - 12.5f - 25 - 25, height / 2 + height / 3 - 12.5f + 30, 25, 25 ), pagepassive );
						GUI.Label ( new Rect ( width / 2 - 12.5f - 25, height / 2 + height / 3 - 12.5f + 30, 25, 25 ), pagepassive );
						GUI.Label ( new Rect ( width / 2 - 12.5f, height / 2 + height / 3 - 12.5f + 30, 25, 25 ), pagepassive );
						GUI.Label ( new Rect ( width / 2 + 12.5f, height / 2 + height / 3 - 12.5f + 30, 25, 25 ), pagepassive );
						GUI.Label ( new Rect ( width / 2 + 12.5f + 25, height / 2 + height / 3 - 12.5f + 30, 25, 25 ), pageactive );
					}
				}
			}
		}
	}
	public virtual void Main () {}
}
