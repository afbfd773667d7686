/// <summary>
/// Moves the selected piece one unit along an axis, or turns it 90 degrees, when one of the
/// on-screen buttons is clicked. The button object's name picks the move. The piece's "_temp" ghost
/// is swept there first in small timed steps, and colliderevent sets collision_state if the ghost
/// touches something on the way. After the sweep, a collision snaps the ghost back onto the real
/// piece; otherwise the real piece makes the same move at once. The piece is named by
/// mainclickevent.clicked, and the static moving flag allows only one sweep at a time across all
/// buttons.
/// </summary>
[System.Serializable]
public class clickevent : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Start records the button's own position here; nothing in this class reads it afterwards.
    /// </summary>
    public UnityEngine.Vector3 curPosition;
    public UnityEngine.Vector3 initPosition;
    /// <summary>
    /// Static, so all buttons share it: it holds the name of the last pressed button, and
    /// colliderevent empties it when a real collision is seen.
    /// </summary>
    [System.NonSerialized]
    public static string operation;
    /// <summary>
    /// Static lock shared by every button: it is true from the start of a sweep until that sweep's
    /// branch finishes.
    /// </summary>
    [System.NonSerialized]
    public static bool moving;
    public clickevent() {
    }
    public virtual void Start() {
        curPosition = transform.position;
        // Every button runs Start, so each scene load leaves the shared operation empty however
        // many buttons there are.
        operation = string.Empty;
        // A sweep cut off by a scene load must not keep the buttons locked.
        moving = false;
    }
    /// <summary>
    /// Returning IEnumerator makes Unity run this as a coroutine, so each yield lets the sweep span
    /// several frames. Each wait of 0.01 s resumes no sooner than the next frame, so a ten-step
    /// sweep lasts at least ten frames.
    /// </summary>
    public virtual System.Collections.IEnumerator OnMouseDown() {
        // One loop counter serves every branch; none of them reads it after its loop.
        int k;
        // A click while a sweep is running, or with no selected piece's ghost to move, is dropped,
        // so only one coroutine moves the ghost and a tap before any selection locks nothing.
        if (moving || !UnityEngine.GameObject.Find(mainclickevent.clicked + "_temp")) {
            yield break;
        }
        // The lock is set before the first yield, so a click on any button during the sweep hits
        // the early exit above.
        moving = true;
        UnityEngine.Debug.Log("On mouse down!");
        // The button's name picks the axis and sign. A button whose name matches no branch only
        // logs, then releases the lock.
        if (gameObject.name == "Up") {
            operation = "Up";
            {
                // Ten steps of 0.1 move the ghost one unit toward -x: a ghost at x = 3.0 ends near
                // 2.0. Repeated float additions of 0.1 can leave a small rounding remainder.
                for (k = 1; k <= 10; k++) {
                    float x = UnityEngine.GameObject.Find(mainclickevent.clicked + "_temp").transform.position.x - 0.1f;
                    UnityEngine.Vector3 _temp = UnityEngine.GameObject.Find(mainclickevent.clicked + "_temp").transform.position;
                    _temp.x = x;
                    UnityEngine.GameObject.Find(mainclickevent.clicked + "_temp").transform.position = _temp;
                    yield return new UnityEngine.WaitForSeconds(0.01f);
                }
            }
            // The flag is read only after the whole sweep, so a trigger entry at any of the ten
            // steps rejects the move. This holds even if the ghost has already passed the
            // obstacle.
            if (colliderevent.collision_state) {
                UnityEngine.Debug.Log("Collided!");
                // Both branches clear the flag, so the next move starts with no stale hit.
                colliderevent.collision_state = false;
                // The real piece has not moved, so copying its position puts the ghost back where
                // the sweep began.
                UnityEngine.GameObject.Find(mainclickevent.clicked + "_temp").transform.position = UnityEngine.GameObject.Find(mainclickevent.clicked).transform.position;
                UnityEngine.Debug.Log("State:" + colliderevent.collision_state);
            } else {
                colliderevent.collision_state = false;
                UnityEngine.Debug.Log("Not Collided" + mainclickevent.clicked);
                // The real piece jumps the full unit in one step, matching the ghost's ten 0.1
                // steps. The ghost stays where the sweep left it, so ghost and piece share an x
                // value again.
                float x = UnityEngine.GameObject.Find(mainclickevent.clicked).transform.position.x - 1;
                UnityEngine.Vector3 _temp = UnityEngine.GameObject.Find(mainclickevent.clicked).transform.position;
                _temp.x = x;
                UnityEngine.GameObject.Find(mainclickevent.clicked).transform.position = _temp;
            }
        } else if (gameObject.name == "Down") {
            // Mirror of Up: the ghost and then the piece move one unit toward +x.
            operation = "Down";
            {
                for (k = 1; k <= 10; k++) {
                    float x = UnityEngine.GameObject.Find(mainclickevent.clicked + "_temp").transform.position.x + 0.1f;
                    UnityEngine.Vector3 _temp = UnityEngine.GameObject.Find(mainclickevent.clicked + "_temp").transform.position;
                    _temp.x = x;
                    UnityEngine.GameObject.Find(mainclickevent.clicked + "_temp").transform.position = _temp;
                    yield return new UnityEngine.WaitForSeconds(0.01f);
                }
            }
            if (colliderevent.collision_state) {
                UnityEngine.Debug.Log("Collided!");
                colliderevent.collision_state = false;
                UnityEngine.GameObject.Find(mainclickevent.clicked + "_temp").transform.position = UnityEngine.GameObject.Find(mainclickevent.clicked).transform.position;
                UnityEngine.Debug.Log("State:" + colliderevent.collision_state);
            } else {
                colliderevent.collision_state = false;
                UnityEngine.Debug.Log("Not Collided" + mainclickevent.clicked);
                float x = UnityEngine.GameObject.Find(mainclickevent.clicked).transform.position.x + 1;
                UnityEngine.Vector3 _temp = UnityEngine.GameObject.Find(mainclickevent.clicked).transform.position;
                _temp.x = x;
                UnityEngine.GameObject.Find(mainclickevent.clicked).transform.position = _temp;
            }
        } else if (gameObject.name == "Left") {
            // Same scheme on the z axis, one unit toward -z.
            operation = "Left";
            {
                for (k = 1; k <= 10; k++) {
                    float z = UnityEngine.GameObject.Find(mainclickevent.clicked + "_temp").transform.position.z - 0.1f;
                    UnityEngine.Vector3 _temp = UnityEngine.GameObject.Find(mainclickevent.clicked + "_temp").transform.position;
                    _temp.z = z;
                    UnityEngine.GameObject.Find(mainclickevent.clicked + "_temp").transform.position = _temp;
                    yield return new UnityEngine.WaitForSeconds(0.01f);
                }
            }
            if (colliderevent.collision_state) {
                UnityEngine.Debug.Log("Collided!");
                colliderevent.collision_state = false;
                UnityEngine.GameObject.Find(mainclickevent.clicked + "_temp").transform.position = UnityEngine.GameObject.Find(mainclickevent.clicked).transform.position;
                UnityEngine.Debug.Log("State:" + colliderevent.collision_state);
            } else {
                colliderevent.collision_state = false;
                UnityEngine.Debug.Log("Not Collided" + mainclickevent.clicked);
                float z = UnityEngine.GameObject.Find(mainclickevent.clicked).transform.position.z - 1;
                UnityEngine.Vector3 _temp = UnityEngine.GameObject.Find(mainclickevent.clicked).transform.position;
                _temp.z = z;
                UnityEngine.GameObject.Find(mainclickevent.clicked).transform.position = _temp;
            }
        } else if (gameObject.name == "Right") {
            // Same scheme on the z axis, one unit toward +z.
            operation = "Right";
            {
                for (k = 1; k <= 10; k++) {
                    float z = UnityEngine.GameObject.Find(mainclickevent.clicked + "_temp").transform.position.z + 0.1f;
                    UnityEngine.Vector3 _temp = UnityEngine.GameObject.Find(mainclickevent.clicked + "_temp").transform.position;
                    _temp.z = z;
                    UnityEngine.GameObject.Find(mainclickevent.clicked + "_temp").transform.position = _temp;
                    yield return new UnityEngine.WaitForSeconds(0.01f);
                }
            }
            if (colliderevent.collision_state) {
                UnityEngine.Debug.Log("Collided!");
                colliderevent.collision_state = false;
                UnityEngine.GameObject.Find(mainclickevent.clicked + "_temp").transform.position = UnityEngine.GameObject.Find(mainclickevent.clicked).transform.position;
                UnityEngine.Debug.Log("State:" + colliderevent.collision_state);
            } else {
                colliderevent.collision_state = false;
                UnityEngine.Debug.Log("Not Collided" + mainclickevent.clicked);
                float z = UnityEngine.GameObject.Find(mainclickevent.clicked).transform.position.z + 1;
                UnityEngine.Vector3 _temp = UnityEngine.GameObject.Find(mainclickevent.clicked).transform.position;
                _temp.z = z;
                UnityEngine.GameObject.Find(mainclickevent.clicked).transform.position = _temp;
            }
        } else if (gameObject.name == "UpUp") {
            // Same scheme on the y axis, one unit toward +y.
            operation = "UpUp";
            {
                for (k = 1; k <= 10; k++) {
                    float y = UnityEngine.GameObject.Find(mainclickevent.clicked + "_temp").transform.position.y + 0.1f;
                    UnityEngine.Vector3 _temp = UnityEngine.GameObject.Find(mainclickevent.clicked + "_temp").transform.position;
                    _temp.y = y;
                    UnityEngine.GameObject.Find(mainclickevent.clicked + "_temp").transform.position = _temp;
                    yield return new UnityEngine.WaitForSeconds(0.01f);
                }
            }
            if (colliderevent.collision_state) {
                UnityEngine.Debug.Log("Collided!");
                colliderevent.collision_state = false;
                UnityEngine.GameObject.Find(mainclickevent.clicked + "_temp").transform.position = UnityEngine.GameObject.Find(mainclickevent.clicked).transform.position;
                UnityEngine.Debug.Log("State:" + colliderevent.collision_state);
            } else {
                colliderevent.collision_state = false;
                UnityEngine.Debug.Log("Not Collided" + mainclickevent.clicked);
                float y = UnityEngine.GameObject.Find(mainclickevent.clicked).transform.position.y + 1;
                UnityEngine.Vector3 _temp = UnityEngine.GameObject.Find(mainclickevent.clicked).transform.position;
                _temp.y = y;
                UnityEngine.GameObject.Find(mainclickevent.clicked).transform.position = _temp;
            }
        } else if (gameObject.name == "DownDown") {
            // Same scheme on the y axis, one unit toward -y.
            operation = "DownDown";
            {
                for (k = 1; k <= 10; k++) {
                    float y = UnityEngine.GameObject.Find(mainclickevent.clicked + "_temp").transform.position.y - 0.1f;
                    UnityEngine.Vector3 _temp = UnityEngine.GameObject.Find(mainclickevent.clicked + "_temp").transform.position;
                    _temp.y = y;
                    UnityEngine.GameObject.Find(mainclickevent.clicked + "_temp").transform.position = _temp;
                    yield return new UnityEngine.WaitForSeconds(0.01f);
                }
            }
            if (colliderevent.collision_state) {
                UnityEngine.Debug.Log("Collided!");
                colliderevent.collision_state = false;
                UnityEngine.GameObject.Find(mainclickevent.clicked + "_temp").transform.position = UnityEngine.GameObject.Find(mainclickevent.clicked).transform.position;
                UnityEngine.Debug.Log("State:" + colliderevent.collision_state);
            } else {
                colliderevent.collision_state = false;
                UnityEngine.Debug.Log("Not Collided" + mainclickevent.clicked);
                float y = UnityEngine.GameObject.Find(mainclickevent.clicked).transform.position.y - 1;
                UnityEngine.Vector3 _temp = UnityEngine.GameObject.Find(mainclickevent.clicked).transform.position;
                _temp.y = y;
                UnityEngine.GameObject.Find(mainclickevent.clicked).transform.position = _temp;
            }
        } else if (gameObject.name == "Rotate") {
            operation = "Rotate";
            {
                // Nine turns of 10 degrees make 90 degrees about the world up axis. The pivot is
                // the ghost's child SubCube1, not the ghost's origin, so the piece turns about
                // that cube.
                for (k = 1; k <= 9; k++) {
                    UnityEngine.GameObject.Find(mainclickevent.clicked + "_temp").transform.RotateAround(UnityEngine.GameObject.Find(mainclickevent.clicked + "_temp").transform.FindChild("SubCube1").transform.position, UnityEngine.Vector3.up, 10);
                    yield return new UnityEngine.WaitForSeconds(0.01f);
                }
            }
            if (colliderevent.collision_state) {
                UnityEngine.Debug.Log("Collided!");
                colliderevent.collision_state = false;
                // The -90 turn undoes the sweep. Position and rotation are then both copied from
                // the real piece, so the ghost matches it exactly even if the undo left a small
                // float drift.
                UnityEngine.GameObject.Find(mainclickevent.clicked + "_temp").transform.RotateAround(UnityEngine.GameObject.Find(mainclickevent.clicked + "_temp").transform.FindChild("SubCube1").transform.position, UnityEngine.Vector3.up, -90);
                UnityEngine.GameObject.Find(mainclickevent.clicked + "_temp").transform.position = UnityEngine.GameObject.Find(mainclickevent.clicked).transform.position;
                UnityEngine.GameObject.Find(mainclickevent.clicked + "_temp").transform.rotation = UnityEngine.GameObject.Find(mainclickevent.clicked).transform.rotation;
                UnityEngine.Debug.Log("State:" + colliderevent.collision_state);
            } else {
                colliderevent.collision_state = false;
                UnityEngine.Debug.Log("Not Collided" + mainclickevent.clicked);
                // The real piece turns the same 90 degrees about its own SubCube1, reaching the
                // pose the ghost swept to.
                UnityEngine.GameObject.Find(mainclickevent.clicked).transform.RotateAround(UnityEngine.GameObject.Find(mainclickevent.clicked).transform.FindChild("SubCube1").transform.position, UnityEngine.Vector3.up, 90);
            }
        }
        // The lock is only released here, at the end of the chosen branch.
        moving = false;
    }
    public virtual void Main() {
    }
}
