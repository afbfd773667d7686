/// <summary>
/// Button handler with fixed targets. Up turns the object named Cube2 by 90 degrees about the world
/// up axis through the object named SubCube1. Down moves Cube2 one unit toward -x. Both act at
/// once, with no ghost, sweep or collision check.
/// </summary>
[System.Serializable]
public class clickevent1 : UnityEngine.MonoBehaviour {
    public UnityEngine.Vector3 curPosition;
    [System.NonSerialized]
    public static string operation;
    [System.NonSerialized]
    public static int count;
    public clickevent1() {
    }
    public virtual void Start() {
        curPosition = transform.position;
        // The operation field is static, so the last Start to run among all instances sets it
        // empty.
        operation = string.Empty;
    }
    public virtual void Update() {
    }
    public virtual void getOp() {
    }
    public virtual void OnMouseDown() {
        UnityEngine.Debug.Log("On mouse down!");
        if (gameObject.name == "Up") {
            operation = "Up";
            // GameObject.Find returns the first active object with that name in the scene, so the
            // pivot is whichever SubCube1 it finds. That object need not be Cube2's child.
            UnityEngine.GameObject.Find("Cube2").transform.RotateAround(UnityEngine.GameObject.Find("SubCube1").transform.position, UnityEngine.Vector3.up, 90);
        } else if (gameObject.name == "Down") {
            float x = UnityEngine.GameObject.Find("Cube2").transform.position.x - 1;
            UnityEngine.Vector3 _temp = UnityEngine.GameObject.Find("Cube2").transform.position;
            _temp.x = x;
            UnityEngine.GameObject.Find("Cube2").transform.position = _temp;
            operation = "Down";
        }
    }
    public virtual void Main() {
    }
}
