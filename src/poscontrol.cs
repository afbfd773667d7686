/// <summary>
/// Each frame, places two child markers as projections of this object onto the walls side1 and
/// side2. cubelast_side1 takes side1's x and this object's y and z. cubelast_side2 takes this
/// object's x and y and side2's z. Example: with the object at (2, 1, 3), side1.x = -5 and side2.z
/// = 8, the markers end at (-5, 1, 3) and (2, 1, 8).
/// </summary>
[System.Serializable]
public class poscontrol : UnityEngine.MonoBehaviour {
    public poscontrol() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
        // This object's own position is read once, before any child moves. Moving the children
        // does not change the parent, so the values stay valid for all six writes.
        float x = transform.position.x;
        float y = transform.position.y;
        float z = transform.position.z;
        // Both walls are looked up every frame, so the markers follow a wall that moves.
        float xside1 = UnityEngine.GameObject.Find("side1").transform.position.x;
        float zside2 = UnityEngine.GameObject.Find("side2").transform.position.z;
        {
            UnityEngine.Vector3 pos;
            // cubelast_side1 takes side1's x and this object's y and z.
            // Each axis is written in a separate read-modify-write, because a position is a struct
            // copy and must be assigned back to take effect.
            pos = transform.gameObject.transform.FindChild("cubelast_side1").transform.position;
            pos.x = xside1;
            transform.gameObject.transform.FindChild("cubelast_side1").transform.position = pos;
        }
        {
            UnityEngine.Vector3 pos;
            pos = transform.gameObject.transform.FindChild("cubelast_side1").transform.position;
            pos.y = y;
            transform.gameObject.transform.FindChild("cubelast_side1").transform.position = pos;
        }
        {
            UnityEngine.Vector3 pos;
            pos = transform.gameObject.transform.FindChild("cubelast_side1").transform.position;
            pos.z = z;
            transform.gameObject.transform.FindChild("cubelast_side1").transform.position = pos;
        }
        {
            // cubelast_side2 mirrors the scheme above. Its x and y come from this object, and its
            // z comes from side2.
            UnityEngine.Vector3 pos;
            pos = transform.gameObject.transform.FindChild("cubelast_side2").transform.position;
            pos.x = x;
            transform.gameObject.transform.FindChild("cubelast_side2").transform.position = pos;
        }
        {
            UnityEngine.Vector3 pos;
            pos = transform.gameObject.transform.FindChild("cubelast_side2").transform.position;
            pos.y = y;
            transform.gameObject.transform.FindChild("cubelast_side2").transform.position = pos;
        }
        {
            UnityEngine.Vector3 pos;
            pos = transform.gameObject.transform.FindChild("cubelast_side2").transform.position;
            pos.z = zside2;
            transform.gameObject.transform.FindChild("cubelast_side2").transform.position = pos;
        }
    }
    public virtual void Main() {
    }
}
