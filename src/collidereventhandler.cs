/*
 * When a trigger collider whose parent's name contains Cube_temp and whose grandparent's name
 * contains the clicked name enters, this sets the shared static collision flag. It also empties
 * the operation strings of the navigation and joystick handlers.
 */
using UnityEngine;
using System;

[Serializable]
public partial class collidereventhandler : MonoBehaviour {
	[NonSerialized]
	public static bool collision_state;
	public virtual void Start () {}
	public virtual void Update () {}
	public virtual void OnTriggerEnter (Collider myTrigger) {
		// The parent null checks come first, so the name lookups never read a missing parent.
		if ( myTrigger.gameObject.transform.parent != null && myTrigger.gameObject.transform.parent.parent != null && mainclickeventhandler.clicked != null && myTrigger.gameObject.transform.parent.name.IndexOf ( "Cube_temp" ) != - 1 && myTrigger.gameObject.transform.parent.parent.name.IndexOf ( mainclickeventhandler.clicked ) != -1 ) {
			Debug.Log ( "Real Collision happens!" + myTrigger.gameObject + "-" + myTrigger.gameObject.transform.parent + "-" + myTrigger.gameObject.transform.parent.parent );
			collision_state = true;
			navigationeventhandler.operation = string.Empty;
			guinavigationeventhandler.operation = string.Empty;
			leftjoystick.operation = string.Empty;
			leftjoystick.operation = string.Empty;
		}
	}
	public virtual void Main () {}
}
