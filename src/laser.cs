/// <summary>
/// Draws a beam from this object along its forward axis every frame. A two-point LineRenderer, laid
/// out in local space, ends at the first raycast hit or 5000 units away when nothing is hit.
/// </summary>
[System.Serializable]
public class laser : UnityEngine.MonoBehaviour {
    public laser() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
        UnityEngine.LineRenderer line = (UnityEngine.LineRenderer)GetComponent(typeof(UnityEngine.LineRenderer));
        line.useWorldSpace = false;
        line.SetVertexCount(2);
        UnityEngine.RaycastHit hit;
        UnityEngine.Physics.Raycast(transform.position, transform.forward, out hit);
        // In local space, (0, 0, d) lies d units ahead along forward. The hit distance therefore
        // ends the line at the hit point. Vertex 0 is not set here.
        if (hit.collider) line.SetPosition(1, new UnityEngine.Vector3(0, 0, hit.distance)); else line.SetPosition(1, new UnityEngine.Vector3(0, 0, 5000));
    }
    public virtual void Main() {
    }
}
