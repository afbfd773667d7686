/*
 * Shows a 2x6 grid of challenge tiles, loads the level a tapped tile names and draws a three-dot
 * page indicator. Start allocates the grids and then calls restart, which fills them. Only page 1
 * gets named challenges. Update counts horizontal drag frames to step pageNumber within 1..3 and
 * calls restart after each step. OnGUI lays out the tiles from the screen size and draws the dots
 * through createPaging.
 */
using UnityEngine;
using System;

[Serializable]
public partial class challangesscript1 : MonoBehaviour {
	public GUISkin MenuSkin;
	public int pageNumber;
	public Texture2D[,] challanges;
	public string[,] challangesname;
	public Texture2D cube;
	public Texture2D pagepassive;
	public Texture2D pageactive;
	public bool dragging;
	public int status;
	/// <summary>
	/// Page 1 writes all twelve cells, row 0 then row 1, and returns. Any other page overwrites
	/// every cell with the lock picture and LOCKED, and going back to page 1 restores the names.
	/// </summary>
	public virtual void restart () {
		if ( pageNumber == 1 ) {
			challanges [0, 0] = ((Texture2D)(Resources.Load ( "materials/cube" )) );
			challangesname [0, 0] = "CUBE";
			challanges [0, 1] = ((Texture2D)(Resources.Load ( "materials/bear" )) );
			challangesname [0, 1] = "BEAR";
			challanges [0, 2] = ((Texture2D)(Resources.Load ( "materials/spaceshuttle" )) );
			challangesname [0, 2] = "SPACE SHUTTLE";
			challanges [0, 3] = ((Texture2D)(Resources.Load ( "materials/snake" )) );
			challangesname [0, 3] = "SNAKE";
			challanges [0, 4] = ((Texture2D)(Resources.Load ( "materials/tunnel" )) );
			challangesname [0, 4] = "TUNNEL";
			challanges [0, 5] = ((Texture2D)(Resources.Load ( "materials/dog" )) );
			challangesname [0, 5] = "DOG";
			challanges [1, 0] = ((Texture2D)(Resources.Load ( "materials/chair" )) );
			challangesname [1, 0] = "CHAIR";
			challanges [1, 1] = ((Texture2D)(Resources.Load ( "materials/angel" )) );
			challangesname [1, 1] = "ANGEL";
			challanges [1, 2] = ((Texture2D)(Resources.Load ( "materials/lion" )) );
			challangesname [1, 2] = "LION";
			challanges [1, 3] = ((Texture2D)(Resources.Load ( "materials/airplane" )) );
			challangesname [1, 3] = "AIRPLANE";
			challanges [1, 4] = ((Texture2D)(Resources.Load ( "materials/elephant" )) );
			challangesname [1, 4] = "ELEPHANT";
			challanges [1, 5] = ((Texture2D)(Resources.Load ( "materials/arrow" )) );
			challangesname [1, 5] = "ARROW";
			return;
		}
		for (int i = 0; i < 2; ++i) {
			for (int j = 0; j < 6; ++j) {
				challanges [i, j] = ((Texture2D)(Resources.Load ( "materials/Lock" )) );
				challangesname [i, j] = "LOCKED";
			}
		}
	}
	public virtual void Start () {
		Screen.orientation = ScreenOrientation.Landscape;
		challanges = new Texture2D [2, 6];
		challangesname = new string [2, 6];
		pagepassive = ((Texture2D)(Resources.Load ( "materials/Target" )) );
		pageactive = ((Texture2D)(Resources.Load ( "materials/TargetActive" )) );
		restart ();
	}
	public virtual void Update () {
		if ( Input.GetMouseButton ( 0 ) ) {
			if ( dragging ) {
				Debug.Log ( "dragging" );
				// Here rightward motion raises the counter and leads to the next page. dragging
				// stays set after a page change, so one long drag can turn several pages, one for
				// every six counted frames.
				if ( Input.GetAxis ( "Mouse X" ) > 0 ) {
					status += 1;
				} else if ( Input.GetAxis ( "Mouse X" ) < 0 )
				status -= 1;
				Debug.Log ( status );
				if ( status > 5 ) {
					if ( pageNumber < 3 ) {
						pageNumber += 1;
						restart ();
					}
					status = 0;
					return;
				}
				if ( status < - 5 ) {
					if ( pageNumber > 1 ) {
						pageNumber -= 1;
						restart ();
					}
					status = 0;
				}
				return;
			}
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
		// Tiles need width/6 < height/2; wider screens get only the cube box.
		if ( width / 6 >= height / 2 ) {
			challangeswidth = height / 2;
			GUI.Box ( new Rect ( 0, 0, ((float)challangeswidth), ((float)challangeswidth) ), cube );
		} else {
			// The column width is a sixth of the screen, and challangesheight is half the space
			// left in a half-screen row after a square picture. Example at 1200x800: 200 and (400
			// - 200) / 2 = 100.
			challangeswidth = width / 6;
			double challangesheight = ( height / 2 - challangeswidth ) / 2;
			int offset = 20;
			for (int i = 0; i < 2; ++i) {
				for (int j = 0; j < 6; ++j) {
					// A tap on the tile loads the level named by the lower-cased tile name.
					if ( GUI.Button ( new Rect ( ((float)(challangeswidth * j + offset)), ((float)(( (height) / 2 - offset * 4 ) * i + offset)), ((float)(width / 6 - offset * 2)), ((float)((height) / 2 - offset * 6)) ), string.Empty ) )
					Application.LoadLevel ( challangesname [i, j].ToLower () );
					// Row i starts at y = (height/2 - 80) * i + 20, so row 1 starts at 340 on an
					// 800 px screen. The name label is challangesheight - 40 tall, with the square
					// picture and then the time text below it.
					GUI.Label ( new Rect ( ((float)(challangeswidth * j + offset)), ((float)(( (height) / 2 - offset * 4 ) * i + offset)), ((float)(challangeswidth - offset * 2)), ((float)(challangesheight - offset * 2)) ), challangesname [i, j] );
					GUI.Label ( new Rect ( ((float)(challangeswidth * j + offset)), ((float)(( (height) / 2 - offset * 4 ) * i + offset + challangesheight - offset * 2)), ((float)(challangeswidth - 40)), ((float)(challangeswidth - 40)) ), challanges [i, j] );
					// The best-time text is a fixed string.
					GUI.Label ( new Rect ( ((float)(challangeswidth * j + offset)), ((float)(( (height) / 2 - offset * 4 ) * i + offset + challangesheight - offset * 2 + challangeswidth - 40)), ((float)(challangeswidth - offset * 2)), ((float)(challangesheight - offset * 2)) ), "The Best time:--:--" );
				}
			}
		}
		createPaging ( ((int)width), ((int)height) );
	}
	/// <summary>
	/// Draws three 25 px dots around the horizontal centre at y = height/2 + height/3 - 12.5 using
	/// integer division, with the dot at pageNumber - 1 active. Pages outside 1..3 get no dots.
	/// </summary>
	public virtual void createPaging (int width, int height) {
		if ( pageNumber == 1 ) {
			GUI.Label ( new Rect ( width / 2 - 12.5f - 25, height / 2 + height / 3 - 12.5f, 25, 25 ), pageactive );
			GUI.Label ( new Rect ( width / 2 - 12.5f, height / 2 + height / 3 - 12.5f, 25, 25 ), pagepassive );
			GUI.Label ( new Rect ( width / 2 + 12.5f, height / 2 + height / 3 - 12.5f, 25, 25 ), pagepassive );
			return;
		}
		if ( pageNumber == 2 ) {
			GUI.Label ( new Rect ( width / 2 - 12.5f - 25, height / 2 + height / 3 - 12.5f, 25, 25 ), pagepassive );
			GUI.Label ( new Rect ( width / 2 - 12.5f, height / 2 + height / 3 - 12.5f, 25, 25 ), pageactive );
			GUI.Label ( new Rect ( width / 2 + 12.5f, height / 2 + height / 3 - 12.5f, 25, 25 ), pagepassive );
		} else {
			if ( pageNumber == 3 ) {
				GUI.Label ( new Rect ( width / 2 - 12.5f - 25, height / 2 + height / 3 - 12.5f, 25, 25 ), pagepassive );
				GUI.Label ( new Rect ( width / 2 - 12.5f, height / 2 + height / 3 - 12.5f, 25, 25 ), pagepassive );
				GUI.Label ( new Rect ( width / 2 + 12.5f, height / 2 + height / 3 - 12.5f, 25, 25 ), pageactive );
			}
		}
	}
	public virtual void Main () {}
}
