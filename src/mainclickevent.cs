[System.Serializable]
public class mainclickevent : UnityEngine.MonoBehaviour {
    [System.NonSerialized]
    public static string clicked;

    public mainclickevent() {
    }
    public virtual void Start() {
        UnityEngine.Debug.Log(gameObject.name + " started!");
    }
    public virtual void Update() {
    }
    public virtual void OnMouseDown() {
        // A part with no parent is no piece's part: nothing is logged or selected.
        if (transform.parent != null) UnityEngine.Debug.Log("Clicked object is" + transform.parent.name);
        // Only parents whose name contains "Cube" become the selection; other clicks leave the
        // previous selection in place.
        if (transform.parent != null && transform.parent.name.IndexOf("Cube") != -1) clicked = transform.parent.name;
    }
    public virtual void Main() {
    }
}
