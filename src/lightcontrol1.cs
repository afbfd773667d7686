/// <summary>
/// Same behaviour as lightcontrol, without logging the light's name. A trigger collider named
/// Cover1 to Cover6 deactivates the first Light found on this object or its children.
/// </summary>
[System.Serializable]
public class lightcontrol1 : UnityEngine.MonoBehaviour {
    public lightcontrol1() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
    }
    public virtual void OnTriggerEnter(UnityEngine.Collider myTrigger) {
        int pos = findPos(myTrigger.gameObject.name);
        if (pos > 0) transform.gameObject.GetComponentInChildren(typeof(UnityEngine.Light)).active = false;
    }
    public virtual void OnCollisionEnter(UnityEngine.Collision theCollision) {
    }
    public virtual int findPos(string myString) {
        {
            int i = 1;
            // Exact, case-sensitive match: "Cover6" returns 6, and any name outside Cover1 to
            // Cover6 returns 0.
            for (; i <= 6; i++) if (myString == ("Cover" + i)) {
                return i;
            }
        }
        return 0;
    }
    public virtual void Main() {
    }
}
