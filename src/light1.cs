/// <summary>
/// Fits this object's spotlight to its distance along x from the object side1, once at start. The
/// spot angle is 88.08 divided by that distance, and the range is 30 multiplied by distance /
/// 11.01. A closer light gets a wider cone and a shorter reach.
/// </summary>
[System.Serializable]
public class light1 : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject instance;
    public light1() {
    }
    public virtual void Start() {
        UnityEngine.Debug.Log("" + transform.gameObject.transform.position);
        UnityEngine.Debug.Log("" + transform.gameObject.light.spotAngle);
        UnityEngine.Debug.Log("" + UnityEngine.GameObject.Find("side1").transform.position);
        float sideX = UnityEngine.GameObject.Find("side1").transform.position.x;
        // Positive when the light lies at greater x than side1. A light at the same x gives zero,
        // and the float division below then yields infinity.
        float distance = (transform.gameObject.transform.position.x - sideX);
        // Example: with distance 2, the angle is (126.82 - 38.74) / 2 = 44.04 degrees.
        float angle = (126.82f - 38.74f) / distance;
        // Range grows linearly with distance: a distance of 11.01 gives a range of 30.
        float autorange = (30 * distance / 11.010f);
        UnityEngine.Debug.Log("autorange:" + autorange);
        transform.gameObject.light.spotAngle = angle;
        transform.gameObject.light.range = autorange;
    }
    public virtual void Update() {
    }
    public virtual void Main() {
    }
}
