/*
 * Moves or turns the piece named by mainclickeventhandler.clicked on a grid through on-screen
 * buttons, and shows the elapsed time. OnGUI draws eight texture buttons, turns the four direction
 * buttons into a world axis using the camera's yaw, and starts one of eight coroutines. Each
 * coroutine first shifts or turns the piece's Cube_temp as a probe and waits briefly. On a
 * collision or a BorderCheck failure it snaps the probe back to Cube; otherwise it gives Cube the
 * same 1-unit or 90-degree step. The static flag works as a busy lock shared by all the
 * coroutines, and Start must run first so that it holds true. Update adds frame time into
 * totaltime, which timebar formats as mm:ss.
 */
using System;			
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class guinavigationeventhandler : MonoBehaviour
{
	/// <summary>
	/// Set to the name of the move in progress ("Up", "DownDown", and "Rotate" for both turns),
	/// including moves that are later rejected; nothing in this class reads it.
	/// </summary>
	[NonSerialized]
	public static string operation;
	/// <summary>
	/// Busy lock for all movement coroutines, held as a boxed bool and read through
	/// RuntimeServices.ToBool. It is false from the start of a move until its last step, and Start
	/// sets it to true.
	/// </summary>
	[NonSerialized]
	public static object flag;
	/// <summary>
	/// Start overwrites the eight button textures with Resources loads, so values assigned in the
	/// inspector do not survive.
	/// </summary>
	public Texture2D up;
	public Texture2D down;
	public Texture2D left;
	public Texture2D right;
	public Texture2D upup;
	public Texture2D downdown;
	public Texture2D rotateleft;
	public Texture2D rotateright;
	/// <summary>
	/// Neither clip is loaded in Start, so both must be assigned on the component. They play
	/// through this GameObject's AudioSource: collide on a rejected move, sparkle on an accepted
	/// one.
	/// </summary>
	public AudioClip sparkle;
	public AudioClip collide;
	/// <summary>
	/// Applied to GUI.skin at the top of every OnGUI call, before any button is drawn.
	/// </summary>
	public GUISkin MenuSkin;
	/// <summary>
	/// Seconds of scaled frame time added in Update, so it stops while Time.timeScale is 0; timebar
	/// turns it into the on-screen clock.
	/// </summary>
	public double totaltime;

	public void Start()
	{
		this.up = ((Texture2D)(Resources.Load("materials/Up")));
		this.down = ((Texture2D)(Resources.Load("materials/Down")));
		this.left = ((Texture2D)(Resources.Load("materials/Left")));
		this.right = ((Texture2D)(Resources.Load("materials/Right")));
		this.upup = ((Texture2D)(Resources.Load("materials/UpUp")));
		this.downdown = ((Texture2D)(Resources.Load("materials/DownDown")));
		this.rotateleft = ((Texture2D)(Resources.Load("materials/RotateLeft")));
		this.rotateright = ((Texture2D)(Resources.Load("materials/RotateRight")));
		// Empty here. An override runs once, after the textures load and before operation and flag
		// are reset.
		this.drawcircle();
		guinavigationeventhandler.operation = String.Empty;
		guinavigationeventhandler.flag = true;
	}

	public void Update()
	{
		// Time.deltaTime is a float, and summing it into a double keeps small frames from being
		// lost as the total grows.
		this.totaltime = this.totaltime + Time.deltaTime;
	}

	public virtual void drawcircle()
	{
	}

	/// <summary>
	/// Returns false if any child "SubCube1", "SubCube2", ... under piece/Cube_temp lies outside x
	/// and z in [-0.1, 9.1]. That is a 0..9 grid with 0.1 slack for float drift. y is not checked.
	/// Numbering must be consecutive from 1: the scan stops at the first missing index, so a gap
	/// hides later subcubes, and a piece with no SubCube1 passes.
	/// </summary>
	public virtual bool BorderCheck(string piece)
	{
		int index = 1;
		while (true)
		{
				// Find by path "piece/Cube_temp/SubCubeN", e.g. "A/Cube_temp/SubCube3" when index is
				// 3.
				GameObject subCube = GameObject.Find(RuntimeServices.op_Addition(RuntimeServices.op_Addition(piece, "/Cube_temp/SubCube"), index));
				// Looked up only so that Cube_temp's position appears in the log line below.
				GameObject parent = GameObject.Find(RuntimeServices.op_Addition(piece, "/Cube_temp"));
				if (subCube == null)
				{
						break;
				}
				Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("SubCube", index), "="), subCube.transform.position), "-Parent"), parent.transform.position));
				if (subCube.transform.position.x < -0.1f)
				{
						return false;
				}
				if (subCube.transform.position.x > 9.1f)
				{
						return false;
				}
				if (subCube.transform.position.z < -0.1f)
				{
						return false;
				}
				if (subCube.transform.position.z > 9.1f)
				{
						return false;
				}
				index++;
		}
		return true;
	}

	public virtual IEnumerator funup()
	{
		// When another move holds the lock, the coroutine ends at once. A press during a running
		// move is therefore dropped, not queued.
		if (RuntimeServices.ToBool(guinavigationeventhandler.flag))
		{
				guinavigationeventhandler.flag = false;
				guinavigationeventhandler.operation = "Up";
				// Moves the probe to -x in ten 0.1 steps inside a single frame, so no motion is
				// visible. The float steps may not land exactly on a whole number, e.g. 3 may
				// become 1.9999 instead of 2, which is what BorderCheck's 0.1 slack absorbs.
				for (int i = 1; i <= 10; i++)
				{
						float val = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube_temp")).transform.position.x - 0.1f;
						Vector3 vector = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube_temp")).transform.position;
						vector.x = val;
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube_temp")).transform.position = vector;
				}
				// Resumes on a later frame. This lets the rest of the frame loop run before
				// collision_state is read for the probe's new pose.
				yield return new WaitForSeconds(0.001f);
				// A move is rejected either when a collision has been reported or when any subcube
				// of the probe leaves the 0..9 grid in x or z.
				if (collidereventhandler.collision_state || !BorderCheck(mainclickeventhandler.clicked))
				{
						audio.PlayOneShot(this.collide);
						Debug.Log("Collided!");
						// Cleared on both paths so that a stale collision cannot reject the next
						// move.
						collidereventhandler.collision_state = false;
						// Undoes the probe shift by copying the committed Cube's position onto
						// Cube_temp; Cube itself is not touched.
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube_temp")).transform.position = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube")).transform.position;
						Debug.Log(RuntimeServices.op_Addition("State:", collidereventhandler.collision_state));
				}
				else
				{
						audio.PlayOneShot(this.sparkle);
						// Smoke is off and Sparkle runs for the 0.2 second wait below, then the
						// two are swapped back.
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Smoke")).particleSystem.Stop(true);
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Sparkle")).particleSystem.Play(true);
						collidereventhandler.collision_state = false;
						Debug.Log(RuntimeServices.op_Addition("Not Collided", mainclickeventhandler.clicked));
						// Commits by moving Cube exactly 1 unit to -x. Cube_temp is left where the
						// probe put it, which is already that spot give or take float drift.
						float val = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube")).transform.position.x - 1;
						Vector3 vector = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube")).transform.position;
						vector.x = val;
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube")).transform.position = vector;
						// The lock is still held during this wait, so presses within these 0.2
						// seconds are ignored.
						yield return new WaitForSeconds(0.2f);
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Sparkle")).particleSystem.Stop(true);
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Smoke")).particleSystem.Play(true);
				}
				// Released on both the rejected path and the accepted path.
				guinavigationeventhandler.flag = true;
		}
	}

	/// <summary>
	/// Same probe-then-commit sequence as funup, but toward +x: the probe takes ten +0.1 steps, and
	/// on success Cube's x grows by 1.
	/// </summary>
	public virtual IEnumerator fundown()
	{
		if (RuntimeServices.ToBool(guinavigationeventhandler.flag))
		{
				guinavigationeventhandler.flag = false;
				guinavigationeventhandler.operation = "Down";
				for (int i = 1; i <= 10; i++)
				{
						float val = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube_temp")).transform.position.x + 0.1f;
						Vector3 vector = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube_temp")).transform.position;
						vector.x = val;
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube_temp")).transform.position = vector;
				}
				yield return new WaitForSeconds(0.001f);
				if (collidereventhandler.collision_state || !BorderCheck(mainclickeventhandler.clicked))
				{
						audio.PlayOneShot(this.collide);
						Debug.Log("Collided!");
						collidereventhandler.collision_state = false;
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube_temp")).transform.position = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube")).transform.position;
						Debug.Log(RuntimeServices.op_Addition("State:", collidereventhandler.collision_state));
				}
				else
				{
						audio.PlayOneShot(this.sparkle);
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Smoke")).particleSystem.Stop(true);
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Sparkle")).particleSystem.Play(true);
						collidereventhandler.collision_state = false;
						Debug.Log(RuntimeServices.op_Addition("Not Collided", mainclickeventhandler.clicked));
						float val = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube")).transform.position.x + 1;
						Vector3 vector = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube")).transform.position;
						vector.x = val;
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube")).transform.position = vector;
						yield return new WaitForSeconds(0.2f);
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Sparkle")).particleSystem.Stop(true);
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Smoke")).particleSystem.Play(true);
				}
				guinavigationeventhandler.flag = true;
		}
	}

	/// <summary>
	/// Same sequence as funup along -z: the probe takes ten -0.1 steps on z, and on success Cube's
	/// z drops by 1.
	/// </summary>
	public virtual IEnumerator funleft()
	{
		if (RuntimeServices.ToBool(guinavigationeventhandler.flag))
		{
				guinavigationeventhandler.flag = false;
				guinavigationeventhandler.operation = "Left";
				for (int i = 1; i <= 10; i++)
				{
						float val = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube_temp")).transform.position.z - 0.1f;
						Vector3 vector = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube_temp")).transform.position;
						vector.z = val;
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube_temp")).transform.position = vector;
				}
				yield return new WaitForSeconds(0.001f);
				if (collidereventhandler.collision_state || !BorderCheck(mainclickeventhandler.clicked))
				{
						audio.PlayOneShot(this.collide);
						Debug.Log("Collided!");
						collidereventhandler.collision_state = false;
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube_temp")).transform.position = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube")).transform.position;
						Debug.Log(RuntimeServices.op_Addition("State:", collidereventhandler.collision_state));
				}
				else
				{
						audio.PlayOneShot(this.sparkle);
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Smoke")).particleSystem.Stop(true);
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Sparkle")).particleSystem.Play(true);
						collidereventhandler.collision_state = false;
						Debug.Log(RuntimeServices.op_Addition("Not Collided", mainclickeventhandler.clicked));
						float val = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube")).transform.position.z - 1;
						Vector3 vector = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube")).transform.position;
						vector.z = val;
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube")).transform.position = vector;
						yield return new WaitForSeconds(0.2f);
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Sparkle")).particleSystem.Stop(true);
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Smoke")).particleSystem.Play(true);
				}
				guinavigationeventhandler.flag = true;
		}
	}

	/// <summary>
	/// Same sequence as funup along +z: the probe takes ten +0.1 steps on z, and on success Cube's
	/// z grows by 1.
	/// </summary>
	public virtual IEnumerator funright()
	{
		if (RuntimeServices.ToBool(guinavigationeventhandler.flag))
		{
				guinavigationeventhandler.flag = false;
				guinavigationeventhandler.operation = "Right";
				for (int i = 1; i <= 10; i++)
				{
						float val = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube_temp")).transform.position.z + 0.1f;
						Vector3 vector = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube_temp")).transform.position;
						vector.z = val;
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube_temp")).transform.position = vector;
				}
				yield return new WaitForSeconds(0.001f);
				if (collidereventhandler.collision_state || !BorderCheck(mainclickeventhandler.clicked))
				{
						audio.PlayOneShot(this.collide);
						Debug.Log("Collided!");
						collidereventhandler.collision_state = false;
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube_temp")).transform.position = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube")).transform.position;
						Debug.Log(RuntimeServices.op_Addition("State:", collidereventhandler.collision_state));
				}
				else
				{
						audio.PlayOneShot(this.sparkle);
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Smoke")).particleSystem.Stop(true);
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Sparkle")).particleSystem.Play(true);
						collidereventhandler.collision_state = false;
						Debug.Log(RuntimeServices.op_Addition("Not Collided", mainclickeventhandler.clicked));
						float val = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube")).transform.position.z + 1;
						Vector3 vector = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube")).transform.position;
						vector.z = val;
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube")).transform.position = vector;
						yield return new WaitForSeconds(0.2f);
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Sparkle")).particleSystem.Stop(true);
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Smoke")).particleSystem.Play(true);
				}
				guinavigationeventhandler.flag = true;
		}
	}

	/// <summary>
	/// Same sequence along +y. BorderCheck never looks at y, so only collision_state can reject a
	/// vertical move.
	/// </summary>
	public virtual IEnumerator funupup()
	{
		if (RuntimeServices.ToBool(guinavigationeventhandler.flag))
		{
				guinavigationeventhandler.flag = false;
				guinavigationeventhandler.operation = "UpUp";
				for (int i = 1; i <= 10; i++)
				{
						float val = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube_temp")).transform.position.y + 0.1f;
						Vector3 vector = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube_temp")).transform.position;
						vector.y = val;
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube_temp")).transform.position = vector;
				}
				yield return new WaitForSeconds(0.001f);
				if (collidereventhandler.collision_state || !BorderCheck(mainclickeventhandler.clicked))
				{
						audio.PlayOneShot(this.collide);
						Debug.Log("Collided!");
						collidereventhandler.collision_state = false;
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube_temp")).transform.position = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube")).transform.position;
						Debug.Log(RuntimeServices.op_Addition("State:", collidereventhandler.collision_state));
				}
				else
				{
						audio.PlayOneShot(this.sparkle);
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Smoke")).particleSystem.Stop(true);
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Sparkle")).particleSystem.Play(true);
						collidereventhandler.collision_state = false;
						Debug.Log(RuntimeServices.op_Addition("Not Collided", mainclickeventhandler.clicked));
						float val = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube")).transform.position.y + 1;
						Vector3 vector = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube")).transform.position;
						vector.y = val;
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube")).transform.position = vector;
						yield return new WaitForSeconds(0.2f);
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Sparkle")).particleSystem.Stop(true);
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Smoke")).particleSystem.Play(true);
				}
				guinavigationeventhandler.flag = true;
		}
	}

	/// <summary>
	/// Same sequence along -y. As with funupup, only a reported collision can reject the move,
	/// since the grid bounds cover only x and z.
	/// </summary>
	public virtual IEnumerator fundowndown()
	{
		if (RuntimeServices.ToBool(guinavigationeventhandler.flag))
		{
				guinavigationeventhandler.flag = false;
				guinavigationeventhandler.operation = "DownDown";
				for (int i = 1; i <= 10; i++)
				{
						float val = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube_temp")).transform.position.y - 0.1f;
						Vector3 vector = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube_temp")).transform.position;
						vector.y = val;
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube_temp")).transform.position = vector;
				}
				yield return new WaitForSeconds(0.001f);
				if (collidereventhandler.collision_state || !BorderCheck(mainclickeventhandler.clicked))
				{
						audio.PlayOneShot(this.collide);
						Debug.Log("Collided!");
						collidereventhandler.collision_state = false;
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube_temp")).transform.position = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube")).transform.position;
						Debug.Log(RuntimeServices.op_Addition("State:", collidereventhandler.collision_state));
				}
				else
				{
						audio.PlayOneShot(this.sparkle);
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Smoke")).particleSystem.Stop(true);
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Sparkle")).particleSystem.Play(true);
						collidereventhandler.collision_state = false;
						Debug.Log(RuntimeServices.op_Addition("Not Collided", mainclickeventhandler.clicked));
						float val = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube")).transform.position.y - 1;
						Vector3 vector = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube")).transform.position;
						vector.y = val;
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube")).transform.position = vector;
						yield return new WaitForSeconds(0.2f);
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Sparkle")).particleSystem.Stop(true);
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Smoke")).particleSystem.Play(true);
				}
				guinavigationeventhandler.flag = true;
		}
	}

	public virtual IEnumerator funrotateleft()
	{
		if (RuntimeServices.ToBool(guinavigationeventhandler.flag))
		{
				guinavigationeventhandler.flag = false;
				guinavigationeventhandler.operation = "Rotate";
				// Nine -10 degree turns make -90 about the world up axis through SubCube1.
				// SubCube1 turns about its own position, so the pivot stays put across steps. For
				// example, a subcube 1 unit toward +x of the pivot ends 1 unit toward +z of it.
				for (int i = 1; i <= 9; i++)
				{
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube_temp")).transform.RotateAround(GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube_temp")).transform.FindChild("SubCube1").transform.position, Vector3.up, -10f);
				}
				yield return new WaitForSeconds(0.001f);
				if (collidereventhandler.collision_state || !BorderCheck(mainclickeventhandler.clicked))
				{
						audio.PlayOneShot(this.collide);
						Debug.Log("Collided!");
						collidereventhandler.collision_state = false;
						// Turns the probe +90 about the same pivot to undo the -90.
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube_temp")).transform.RotateAround(GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube_temp")).transform.FindChild("SubCube1").transform.position, Vector3.up, 90f);
						// Copying both position and rotation from Cube sets Cube_temp's final pose
						// to Cube's, whatever the turn above left.
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube_temp")).transform.position = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube")).transform.position;
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube_temp")).transform.rotation = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube")).transform.rotation;
						Debug.Log(RuntimeServices.op_Addition("State:", collidereventhandler.collision_state));
				}
				else
				{
						audio.PlayOneShot(this.sparkle);
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Smoke")).particleSystem.Stop(true);
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Sparkle")).particleSystem.Play(true);
						collidereventhandler.collision_state = false;
						Debug.Log(RuntimeServices.op_Addition("Not Collided", mainclickeventhandler.clicked));
						// Commits by turning Cube -90 about Cube's own SubCube1. Cube lands on the
						// probe's pose only if both SubCube1 children sat at the same spot before
						// the move.
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube")).transform.RotateAround(GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube")).transform.FindChild("SubCube1").transform.position, Vector3.up, -90f);
						yield return new WaitForSeconds(0.2f);
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Sparkle")).particleSystem.Stop(true);
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Smoke")).particleSystem.Play(true);
				}
				guinavigationeventhandler.flag = true;
		}
	}

	public virtual IEnumerator funrotateright()
	{
		if (RuntimeServices.ToBool(guinavigationeventhandler.flag))
		{
				guinavigationeventhandler.flag = false;
				guinavigationeventhandler.operation = "Rotate";
				// Mirror of funrotateleft: nine +10 degree steps make +90, a rejected move turns
				// the probe -90 and then copies Cube's pose onto it, and an accepted move turns
				// Cube +90 about its SubCube1.
				for (int i = 1; i <= 9; i++)
				{
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube_temp")).transform.RotateAround(GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube_temp")).transform.FindChild("SubCube1").transform.position, Vector3.up, 10f);
				}
				yield return new WaitForSeconds(0.001f);
				if (collidereventhandler.collision_state || !BorderCheck(mainclickeventhandler.clicked))
				{
						audio.PlayOneShot(this.collide);
						Debug.Log("Collided!");
						collidereventhandler.collision_state = false;
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube_temp")).transform.RotateAround(GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube_temp")).transform.FindChild("SubCube1").transform.position, Vector3.up, -90f);
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube_temp")).transform.position = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube")).transform.position;
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube_temp")).transform.rotation = GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube")).transform.rotation;
						Debug.Log(RuntimeServices.op_Addition("State:", collidereventhandler.collision_state));
				}
				else
				{
						audio.PlayOneShot(this.sparkle);
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Smoke")).particleSystem.Stop(true);
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Sparkle")).particleSystem.Play(true);
						collidereventhandler.collision_state = false;
						Debug.Log(RuntimeServices.op_Addition("Not Collided", mainclickeventhandler.clicked));
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube")).transform.RotateAround(GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube")).transform.FindChild("SubCube1").transform.position, Vector3.up, 90f);
						yield return new WaitForSeconds(0.2f);
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Sparkle")).particleSystem.Stop(true);
						GameObject.Find(RuntimeServices.op_Addition(mainclickeventhandler.clicked, "/Cube/Smoke")).particleSystem.Play(true);
				}
				guinavigationeventhandler.flag = true;
		}
	}

	public virtual void OnGUI()
	{
		// Pixel side of every square button; the offsets below are built from it and from 10 pixel
		// gaps.
		int widthrectangle = 50;
        // Screen.height / 2 is integer division done before the widening to double, e.g. a height
        // of 601 gives 300.
        double heightscreenvertical_2 = Screen.height / 2;
        double widthscreenhorizontal = Screen.width;
        // The camera's yaw in degrees, in [0, 360); it selects which world axis each direction
        // button moves along.
        float currentRotation = Camera.main.transform.rotation.eulerAngles.y;
		GUI.skin = this.MenuSkin;
        // Left-hand cross with half height h: Up at (40, h-60), Down at (40, h+60), Left at (10,
        // h), Right at (70, h).
        double xUp = (40);
        double yUp = (heightscreenvertical_2 - widthrectangle - 10);
        double xDown = (40);
        double yDown = (heightscreenvertical_2 + widthrectangle + 10);
        double xLeft = (10);
        double yLeft = (heightscreenvertical_2);
        double xRight = (widthrectangle + 20);
        double yRight = (heightscreenvertical_2);
        // Right-hand 2x2 block. With a width of 800, the left column (UpUp, RotateLeft) sits at x
        // 680 and the right column (DownDown, RotateRight) at x 740, in rows at h-25 and h+35.
        double xUpup = (widthscreenhorizontal - 10 - widthrectangle - widthrectangle - 10);
        double yUpup = (heightscreenvertical_2 - 25);
        double xDowndown = (widthscreenhorizontal - 10 - widthrectangle);
        double yDowndown = (heightscreenvertical_2 - 25);
        double xRotateleft = (widthscreenhorizontal - 10 - widthrectangle - widthrectangle - 10);
        double yRotateleft = (heightscreenvertical_2 - 25 + widthrectangle + 10);
        double xRotateright = (widthscreenhorizontal - 10 - widthrectangle);
        double yRotateright = (heightscreenvertical_2 - 25 + widthrectangle + 10);

        if (GUI.Button(new Rect((float)xUp, (float)yUp, widthrectangle, widthrectangle), this.up))
		{
                // The four ranges split the yaw into quarters centred on 0, 90, 180 and 270, and
                // each value falls in exactly one, so a press starts one coroutine. Up follows the
                // camera's facing snapped to the nearest axis: yaw 0 starts funright (+z), 90
                // fundown (+x), 180 funleft (-z), 270 funup (-x). For example, yaw 100 falls in
                // [45, 135) and starts fundown.
                if (currentRotation >= 315 || currentRotation < 45)
                    StartCoroutine(funright());
                if (currentRotation >= 225 && currentRotation < 315)
                    StartCoroutine(funup());
                if (currentRotation >= 135 && currentRotation < 225)
                    StartCoroutine(funleft());
                if (currentRotation >= 45 && currentRotation < 135)
                    StartCoroutine(fundown());
		}
		else if (GUI.Button(new Rect((float)xDown, (float)yDown, widthrectangle, widthrectangle), this.down))
		{
                // Opposite of Up in every quarter, e.g. yaw 0 starts funleft (-z) and yaw 90
                // starts funup (-x).
                if (currentRotation >= 315 || currentRotation < 45)
                    StartCoroutine(funleft());
                if (currentRotation >= 225 && currentRotation < 315)
                    StartCoroutine(fundown());
                if (currentRotation >= 135 && currentRotation < 225)
                    StartCoroutine(funright());
                if (currentRotation >= 45 && currentRotation < 135)
                    StartCoroutine(funup());
		}
		else if (GUI.Button(new Rect((float)xLeft, (float)yLeft, widthrectangle, widthrectangle), this.left))
		{
				// Moves toward the camera's left, e.g. yaw 0 starts funup (-x) and yaw 90 starts
				// funright (+z).
				if (currentRotation >= 315 || currentRotation < 45)
						StartCoroutine(funup());
				if (currentRotation >= 225 && currentRotation < 315)
						StartCoroutine(funleft());
				if (currentRotation >= 135 && currentRotation < 225)
						StartCoroutine(fundown());
				if (currentRotation >= 45 && currentRotation < 135)
						StartCoroutine(funright());
		}
		else if (GUI.Button(new Rect((float)xRight, (float)yRight, widthrectangle, widthrectangle), this.right))
		{
				// Moves toward the camera's right, e.g. yaw 0 starts fundown (+x) and yaw 180
				// starts funup (-x).
				if (currentRotation >= 315 || currentRotation < 45)
						StartCoroutine(fundown());
				if (currentRotation >= 225 && currentRotation < 315)
						StartCoroutine(funright());
				if (currentRotation >= 135 && currentRotation < 225)
						StartCoroutine(funup());
				if (currentRotation >= 45 && currentRotation < 135)
						StartCoroutine(funleft());
		}
		else if (GUI.Button(new Rect((float)xUpup, (float)yUpup, widthrectangle, widthrectangle), this.upup))
		{
				// The vertical and rotation buttons ignore the camera yaw, since their axis is the
				// world up axis in every view.
				StartCoroutine(funupup());
		}
		else if (GUI.Button(new Rect((float)xDowndown, (float)yDowndown, widthrectangle, widthrectangle), this.downdown))
		{
				StartCoroutine(fundowndown());
		}
		else if (GUI.Button(new Rect((float)xRotateright, (float)yRotateright, widthrectangle, widthrectangle), this.rotateright))
		{
				StartCoroutine(funrotateright());
		}
		else if (GUI.Button(new Rect((float)xRotateleft, (float)yRotateleft, widthrectangle, widthrectangle), this.rotateleft))
		{
				StartCoroutine(funrotateleft());
		}
        // The box is centred horizontally, e.g. x 350 on a width of 800. With y at -25 and a
        // height of 75, only its lower 50 pixels are on screen.
        GUI.Box(new Rect((float)widthscreenhorizontal/2 - 50, -25, 100, 75), timebar());
		// Both calls run on every OnGUI event after the buttons are handled, and Unity can raise
		// OnGUI more than once per frame.
		GameCheck.restartit();
		GameCheck.checkAll();
	}

	public virtual string timebar()
	{
		string minutesText = null;
		string secondsText = null;
		// Rounds to whole seconds before splitting, e.g. a totaltime of 125.6 rounds to 126, which
		// gives 2 minutes and 6 seconds.
		int seconds = (int)(Mathf.Round((float)totaltime) % 60);
		int minutes = (int)(Mathf.Round((float)totaltime) / 60);
		// Pads each part to two digits, giving "02:06" for the example above. A total of 100
		// minutes or more prints three minute digits, e.g. "100:00".
		if (minutes < 10)
		{
				minutesText = "0" + minutes;
		}
		else
		{
				minutesText = string.Empty + minutes;
		}
		if (seconds < 10)
		{
				secondsText = "0" + seconds;
		}
		else
		{
				secondsText = string.Empty + seconds;
		}
		return RuntimeServices.op_Addition(RuntimeServices.op_Addition(minutesText, ":"), secondsText);
	}
}
