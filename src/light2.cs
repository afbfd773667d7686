/// <summary>
/// Fits this object's spotlight to its distance along z to the object side2, once at start. It uses
/// the same angle and range formulas as light1.
/// </summary>
[System.Serializable]
public class light2 : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject instance;
    public light2() {
    }
    public virtual void Start() {
        UnityEngine.Debug.Log("" + transform.gameObject.transform.position);
        UnityEngine.Debug.Log("" + transform.gameObject.light.spotAngle);
        UnityEngine.Debug.Log("" + UnityEngine.GameObject.Find("side2").transform.position);
        // Measured as side2 minus the light, so it is positive only when side2 lies at greater z.
        // A negative distance makes both angle and range negative.
        float distance = (UnityEngine.GameObject.Find("side2").transform.position.z - transform.gameObject.transform.position.z);
        // Example: with distance 4, the angle is 88.08 / 4 = 22.02 degrees.
        float angle = (126.82f - 38.74f) / distance;
        // Example: distance 5.505 gives a range of 15.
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
