[System.Serializable]
public class poscontrol : UnityEngine.MonoBehaviour {
    public poscontrol() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
        // Every frame, the two marker children are placed level with this object, each projected
        // onto its side plane.
        float x = transform.position.x;
        float y = transform.position.y;
        float z = transform.position.z;
        float xside1 = UnityEngine.GameObject.Find("side1").transform.position.x;
        float zside2 = UnityEngine.GameObject.Find("side2").transform.position.z;
        {
            float coord;
            UnityEngine.Vector3 pos;
            // cubelast_side1 takes side1's x and this object's y and z.
            coord = xside1;
            // Each axis is written in a separate read-modify-write, because a position is a struct
            // copy and must be assigned back to take effect.
            pos = transform.gameObject.transform.FindChild("cubelast_side1").transform.position;
            pos.x = coord;
            transform.gameObject.transform.FindChild("cubelast_side1").transform.position = pos;
        }
        {
            float coord;
            UnityEngine.Vector3 pos;
            coord = y;
            pos = transform.gameObject.transform.FindChild("cubelast_side1").transform.position;
            pos.y = coord;
            transform.gameObject.transform.FindChild("cubelast_side1").transform.position = pos;
        }
        {
            float coord;
            UnityEngine.Vector3 pos;
            coord = z;
            pos = transform.gameObject.transform.FindChild("cubelast_side1").transform.position;
            pos.z = coord;
            transform.gameObject.transform.FindChild("cubelast_side1").transform.position = pos;
        }
        {
            float coord;
            UnityEngine.Vector3 pos;
            // cubelast_side2 takes this object's x and y and side2's z.
            coord = x;
            pos = transform.gameObject.transform.FindChild("cubelast_side2").transform.position;
            pos.x = coord;
            transform.gameObject.transform.FindChild("cubelast_side2").transform.position = pos;
        }
        {
            float coord;
            UnityEngine.Vector3 pos;
            coord = y;
            pos = transform.gameObject.transform.FindChild("cubelast_side2").transform.position;
            pos.y = coord;
            transform.gameObject.transform.FindChild("cubelast_side2").transform.position = pos;
        }
        {
            float coord;
            UnityEngine.Vector3 pos;
            coord = zside2;
            pos = transform.gameObject.transform.FindChild("cubelast_side2").transform.position;
            pos.z = coord;
            transform.gameObject.transform.FindChild("cubelast_side2").transform.position = pos;
        }
    }
    public virtual void Main() {
    }
}
