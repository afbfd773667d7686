/// <summary>
/// Turns off the Light on this object or a child when a trigger collider named Cover1 through
/// Cover6 enters. findPos maps those names to 1 to 6 and any other name to 0.
/// </summary>
[System.Serializable]
public class lightcontrol : UnityEngine.MonoBehaviour {
    public lightcontrol() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
    }
    public virtual void OnTriggerEnter(UnityEngine.Collider myTrigger) {
        int pos = findPos(myTrigger.gameObject.name);
        if (pos > 0) {
            // GetComponentInChildren checks this object first, then its children, and returns the
            // first Light it finds.
            UnityEngine.Debug.Log(transform.gameObject.GetComponentInChildren(typeof(UnityEngine.Light)).name);
            transform.gameObject.GetComponentInChildren(typeof(UnityEngine.Light)).active = false;
        }
    }
    public virtual void OnCollisionEnter(UnityEngine.Collision theCollision) {
    }
    public virtual int findPos(string myString) {
        {
            int i = 1;
            // Matching is exact and case-sensitive: "Cover3" returns 3, while "Cover7", "Cover0"
            // and "cover1" all return 0.
            for (; i <= 6; i++) if (myString == ("Cover" + i)) {
                return i;
            }
        }
        return 0;
    }
    public virtual void Main() {
    }
}
