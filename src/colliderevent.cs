/// <summary>
/// Flags contact between this trigger and the selected piece's ghost. A collider whose parent is
/// named clicked + "_temp" sets the static collision_state, which clickevent reads after a sweep.
/// It also empties clickevent.operation.
/// </summary>
[System.Serializable]
public class colliderevent : UnityEngine.MonoBehaviour {
    [System.NonSerialized]
    public static bool collision_state;

    public colliderevent() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
    }
    public virtual void OnTriggerEnter(UnityEngine.Collider myTrigger) {
        UnityEngine.Debug.Log("Collision happens!" + myTrigger.gameObject);
        // The parent is checked for null before its name is read. Colliders with no parent, or
        // whose parent is not the current ghost, set nothing.
        if (myTrigger.gameObject.transform.parent != null && myTrigger.gameObject.transform.parent.name == (mainclickevent.clicked + "_temp")) {
            UnityEngine.Debug.Log("Real Collision happens!" + myTrigger.gameObject);
            collision_state = true;
            clickevent.operation = string.Empty;
        }
    }
    public virtual void Main() {
    }
}
