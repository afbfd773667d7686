/*
 * Moves or turns a selected piece by one unit when one of the named control objects is clicked,
 * trying the move first on a companion object. The piece is named by
 * mainclickeventhandler.clicked, and its child Cube_temp is slid or turned in small timed steps.
 * The move is kept only if collidereventhandler.collision_state is false and BorderCheck finds
 * each SubCube child of Cube_temp between -0.1 and 9.1 on x and z. If it is kept, the real Cube
 * child is moved or turned the same amount; if not, Cube_temp is put back onto Cube. The static
 * flag lets only one move run at a time across all instances, and GameCheck.restartit then
 * GameCheck.checkAll run after each click that gets past that guard.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class navigationeventhandler : MonoBehaviour {

	/// <summary>
	/// Holds the name of the last move that started: "Up", "Down", "Left", "Right", "UpUp" or
	/// "DownDown", or "Rotate" for all three turn buttons. It is static, so every instance shares
	/// one value.
	/// </summary>
	[NonSerialized]
	public static string operation;

	/// <summary>
	/// A boxed bool shared by every instance. It is true when no move is running and false while an
	/// OnMouseDown coroutine is working, so a click on any button during a move is ignored.
	/// </summary>
	[NonSerialized]
	public static object flag;
	
	/// <summary>
	/// Every instance clears operation and sets flag to true here. With several buttons in the
	/// scene, each one's Start resets the same static values.
	/// </summary>
	public virtual void Start () {
		operation = "";
		flag = true;
	}
	
	public virtual void OnGUI () {
	}
	
	/// <summary>
	/// Returns false as soon as any child named SubCube1, SubCube2 and so on, in order, under
	/// piece/Cube_temp lies outside -0.1 to 9.1 on x or z. Returns true when the numbering runs
	/// out. The y axis is never checked, so UpUp and DownDown moves are limited only by
	/// collision_state.
	/// </summary>
	public virtual bool BorderCheck (string piece) {
		int i = 1;
		while (true) {
			// Children are found by building the path with a running index, so the SubCube numbers
			// must have no gaps: a missing SubCube3 stops the check there, and any SubCube4 is
			// never looked at.
			GameObject cube = GameObject.Find((piece + "/Cube_temp/SubCube") + i);
			GameObject parent = GameObject.Find(piece + "/Cube_temp");
			// The first missing index ends the scan with success. If SubCube1 does not exist,
			// nothing is checked and the result is true.
			if (cube == null) {
				return true;
			}
			Debug.Log("SubCube" + i + "=" + cube.transform.position + "-Parent" + parent.transform.position);
			// The 0.1 margin on each side absorbs small float error from the ten 0.1 steps. For
			// example, x = 9.05 passes, but x = 9.2 fails.
			if (cube.transform.position.x < -0.1f || cube.transform.position.x > 9.1f || cube.transform.position.z < -0.1f || cube.transform.position.z > 9.1f) {
				return false;
			}
			i++;
		}
	}
	
	/// <summary>
	/// Unity runs OnMouseDown as a coroutine when it returns IEnumerator, so the yields below
	/// spread each trial move over several frames. The name of the clicked control object selects
	/// the move.
	/// </summary>
	public virtual IEnumerator OnMouseDown () {
		if ((bool) flag) {
			// Cleared before the first yield and set back only at the end, so a second click
			// during the animation finds flag false and does nothing.
			flag = false;
			int i;
			Debug.Log("On mouse down!" + mainclickeventhandler.clicked);
			if (gameObject.name == "Up") {
				operation = "Up";
				// Ten steps of -0.1 with a 0.01 s wait between them slide Cube_temp about one unit
				// toward lower x. For example, x 4.0 becomes about 3.0. Collisions seen during
				// these steps can set collidereventhandler.collision_state.
				for (i = 1; i <= 10; i++) {
					float temp = GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.position.x - 0.1f;
					Vector3 position = GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.position;
					position.x = temp;
					GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.position = position;
					yield return new WaitForSeconds(0.01f);
				}
				
				// The trial fails on a collision seen during the slide or on any SubCube out of
				// bounds. The condition short-circuits, so BorderCheck is skipped when a collision
				// is already flagged.
				if (collidereventhandler.collision_state || !BorderCheck(mainclickeventhandler.clicked)) {
					Debug.Log("Collided!");
					// collision_state is reset in both branches, so a collision counts for only
					// the move that saw it and does not block the next one.
					collidereventhandler.collision_state = false;
					// Putting Cube_temp back onto Cube's position undoes the trial slide, so the
					// probe and the real piece line up again for the next move.
					GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.position = GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.position;
					Debug.Log("State:" + collidereventhandler.collision_state);
				} else {
					collidereventhandler.collision_state = false;
					Debug.Log("Not Collided" + mainclickeventhandler.clicked);
					// On success Cube moves by exactly 1, the same distance as the trial.
					// Cube_temp stays where the slide left it, so both end up about one unit
					// along, as long as they started together.
					float temp = GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.position.x - 1;
					Vector3 position = GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.position;
					position.x = temp;
					GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.position = position;
				}
				
			} else {
				// Same pattern as Up, but toward higher x: Cube_temp moves +0.1 ten times, then
				// Cube moves +1 if the trial passes.
				if (gameObject.name == "Down") {
					operation = "Down";
					for (i = 1; i <= 10; i++) {
						float temp = GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.position.x + 0.1f;
						Vector3 position = GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.position;
						position.x = temp;
						GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.position = position;
						yield return new WaitForSeconds(0.01f);
					}
					
					if (collidereventhandler.collision_state || !BorderCheck(mainclickeventhandler.clicked)) {
						Debug.Log("Collided!");
						collidereventhandler.collision_state = false;
						GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.position = GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.position;
						Debug.Log("State:" + collidereventhandler.collision_state);
					} else {
						collidereventhandler.collision_state = false;
						Debug.Log("Not Collided" + mainclickeventhandler.clicked);
						float temp = GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.position.x + 1;
						Vector3 position = GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.position;
						position.x = temp;
						GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.position = position;
					}
					
				} else {
					// Same pattern on the z axis toward lower z: -0.1 ten times for the trial,
					// then -1 on Cube.
					if (gameObject.name == "Left") {
						operation = "Left";
						for (i = 1; i <= 10; i++) {
							float temp = GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.position.z - 0.1f;
							Vector3 position = GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.position;
							position.z = temp;
							GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.position = position;
							yield return new WaitForSeconds(0.01f);
						}
						
						if (collidereventhandler.collision_state || !BorderCheck(mainclickeventhandler.clicked)) {
							Debug.Log("Collided!");
							collidereventhandler.collision_state = false;
							GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.position = GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.position;
							Debug.Log("State:" + collidereventhandler.collision_state);
						} else {
							collidereventhandler.collision_state = false;
							Debug.Log("Not Collided" + mainclickeventhandler.clicked);
							float temp = GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.position.z - 1;
							Vector3 position = GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.position;
							position.z = temp;
							GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.position = position;
						}
						
					} else {
						// Same pattern on the z axis toward higher z: +0.1 ten times for the
						// trial, then +1 on Cube.
						if (gameObject.name == "Right") {
							operation = "Right";
							for (i = 1; i <= 10; i++) {
								float temp = GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.position.z + 0.1f;
								Vector3 position = GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.position;
								position.z = temp;
								GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.position = position;
								yield return new WaitForSeconds(0.01f);
							}
							
							if (collidereventhandler.collision_state || !BorderCheck(mainclickeventhandler.clicked)) {
								Debug.Log("Collided!");
								collidereventhandler.collision_state = false;
								GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.position = GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.position;
								Debug.Log("State:" + collidereventhandler.collision_state);
							} else {
								collidereventhandler.collision_state = false;
								Debug.Log("Not Collided" + mainclickeventhandler.clicked);
								float temp = GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.position.z + 1;
								Vector3 position = GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.position;
								position.z = temp;
								GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.position = position;
							}
							
						} else {
							// Same pattern on the y axis, raising the piece by one unit.
							// BorderCheck ignores y, so only collision_state can reject this move.
							if (gameObject.name == "UpUp") {
								operation = "UpUp";
								for (i = 1; i <= 10; i++) {
									float temp = GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.position.y + 0.1f;
									Vector3 position = GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.position;
									position.y = temp;
									GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.position = position;
									yield return new WaitForSeconds(0.01f);
								}
								
								if (collidereventhandler.collision_state || !BorderCheck(mainclickeventhandler.clicked)) {
									Debug.Log("Collided!");
									collidereventhandler.collision_state = false;
									GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.position = GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.position;
									Debug.Log("State:" + collidereventhandler.collision_state);
								} else {
									collidereventhandler.collision_state = false;
									Debug.Log("Not Collided" + mainclickeventhandler.clicked);
									float temp = GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.position.y + 1;
									Vector3 position = GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.position;
									position.y = temp;
									GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.position = position;
								}
								
							} else {
								// Lowers the piece by one unit on y. As with UpUp, only
								// collision_state can reject it.
								if (gameObject.name == "DownDown") {
									operation = "DownDown";
									for (i = 1; i <= 10; i++) {
										float temp = GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.position.y - 0.1f;
										Vector3 position = GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.position;
										position.y = temp;
										GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.position = position;
										yield return new WaitForSeconds(0.01f);
									}
									
									if (collidereventhandler.collision_state || !BorderCheck(mainclickeventhandler.clicked)) {
										Debug.Log("Collided!");
										collidereventhandler.collision_state = false;
										GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.position = GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.position;
										Debug.Log("State:" + collidereventhandler.collision_state);
									} else {
										collidereventhandler.collision_state = false;
										Debug.Log("Not Collided" + mainclickeventhandler.clicked);
										float temp = GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.position.y - 1;
										Vector3 position = GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.position;
										position.y = temp;
										GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.position = position;
									}
									
								} else {
									if (gameObject.name == "Rotate") {
										operation = "Rotate";
										// Nine turns of 10 degrees make 90 degrees about world up,
										// pivoting on SubCube1's current position. The pivot is
										// looked up again on each step, but RotateAround does not
										// move the pivot point itself, so it stays fixed.
										for (i = 1; i <= 9; i++) {
											GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.RotateAround(GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.FindChild("SubCube1").transform.position, Vector3.up, 10f);
											yield return new WaitForSeconds(0.01f);
										}
										
										if (collidereventhandler.collision_state || !BorderCheck(mainclickeventhandler.clicked)) {
											Debug.Log("Collided!");
											collidereventhandler.collision_state = false;
											// Turns the probe back by -90 degrees. Position and
											// rotation are then copied from Cube, so Cube_temp
											// ends exactly on the real piece.
											GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.RotateAround(GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.FindChild("SubCube1").transform.position, Vector3.up, -90f);
											GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.position = GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.position;
											GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.rotation = GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.rotation;
											Debug.Log("State:" + collidereventhandler.collision_state);
										} else {
											collidereventhandler.collision_state = false;
											Debug.Log("Not Collided" + mainclickeventhandler.clicked);
											// On success Cube is turned 90 degrees about its own
											// SubCube1. This matches the probe's turn when Cube
											// and Cube_temp were aligned before the click.
											GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.RotateAround(GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.FindChild("SubCube1").transform.position, Vector3.up, 90f);
										}
										
									} else {
										// Acts exactly like Rotate, turning +90 degrees, and also
										// records operation as "Rotate".
										if (gameObject.name == "RotateRight") {
											operation = "Rotate";
											for (i = 1; i <= 9; i++) {
												GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.RotateAround(GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.FindChild("SubCube1").transform.position, Vector3.up, 10f);
												yield return new WaitForSeconds(0.01f);
											}
											
											if (collidereventhandler.collision_state || !BorderCheck(mainclickeventhandler.clicked)) {
												Debug.Log("Collided!");
												collidereventhandler.collision_state = false;
												GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.RotateAround(GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.FindChild("SubCube1").transform.position, Vector3.up, -90f);
												GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.position = GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.position;
												GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.rotation = GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.rotation;
												Debug.Log("State:" + collidereventhandler.collision_state);
											} else {
												collidereventhandler.collision_state = false;
												Debug.Log("Not Collided" + mainclickeventhandler.clicked);
												GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.RotateAround(GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.FindChild("SubCube1").transform.position, Vector3.up, 90f);
											}
											
										} else {
											// The mirror of Rotate: the trial turns the other way,
											// nine steps of -10 degrees. Both the undo and the
											// accepted turn use the opposite sign.
											if (gameObject.name == "RotateLeft") {
												operation = "Rotate";
												for (i = 1; i <= 9; i++) {
													GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.RotateAround(GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.FindChild("SubCube1").transform.position, Vector3.up, -10f);
													yield return new WaitForSeconds(0.01f);
												}
												
												if (collidereventhandler.collision_state || !BorderCheck(mainclickeventhandler.clicked)) {
													Debug.Log("Collided!");
													collidereventhandler.collision_state = false;
													// Turns +90 degrees here to cancel the -90 degree
													// trial before the exact copy from Cube below.
													GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.RotateAround(GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.FindChild("SubCube1").transform.position, Vector3.up, 90f);
													GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.position = GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.position;
													GameObject.Find(mainclickeventhandler.clicked + "/Cube_temp").transform.rotation = GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.rotation;
													Debug.Log("State:" + collidereventhandler.collision_state);
												} else {
													collidereventhandler.collision_state = false;
													Debug.Log("Not Collided" + mainclickeventhandler.clicked);
													GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.RotateAround(GameObject.Find(mainclickeventhandler.clicked + "/Cube").transform.FindChild("SubCube1").transform.position, Vector3.up, -90f);
												}
												
											}
										}
									}
								}
							}
						}
					}
				}
			}
			
			// Runs after every click that got past the flag guard, whether the move was kept,
			// rejected, or the object name matched no move. restartit is called before checkAll.
			GameCheck.restartit();
			GameCheck.checkAll();
			// Releasing the guard only here keeps any other click blocked until the game checks
			// above have run.
			flag = true;
		}
	}
	
	public virtual void Main () {
	}
	
}
