using UnityEngine;

public class introscript : MonoBehaviour {
	public GUISkin MenuSkin;
	
	public void Start ()
	{
		// Forces landscape once when the scene starts.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
	
	public void Update () {
		
	}
	
	public void OnGUI ()
	{
		GUI.skin = MenuSkin;
		// Doubles keep the fractional layout math from truncating before the final float casts.
		double h = Screen.height;
		double w = Screen.width;
		// Buttons sit at w/10 across, with height h/10; at h=600 this first one starts at y=330.
		if(GUI.Button(new Rect(
			(float)(w / 10),
			(float)((h / 2) + (h / 20)),
			(float)((w / 2) - (w / 20)),
			(float)(h / 10)
			),"Challanges")){Application.LoadLevel("challanges");}
		
		// Each later row steps down by h/10 + h/40, a button height plus a gap: 75 pixels at
		// h=600.
		if(GUI.Button(new Rect(
			(float)(w / 10),
			(float)((h / 2) + (h / 20) + ((h / 10) + (h / 40))),
			(float)((w / 2) - (w / 20)),
			(float)(h / 10)
			),"HOW TO PLAY")){Application.LoadLevel("howtoplay");}
		
		if(GUI.Button(new Rect(
			(float)(w / 10),
			(float)((h / 2) + (h / 20) + ((h / 10) + (h / 40)) + ((h / 10) + (h / 40))),
			(float)((w / 2) - (w / 20)),
			(float)(h / 10)
			),"EXIT")){Application.Quit();}
	}

}
