/// <summary>
/// Stops this object's particle system at start. The true argument also stops its child particle
/// systems, so no smoke is emitted from scene load.
/// </summary>
[System.Serializable]
public class smokecontrol : UnityEngine.MonoBehaviour {
    public smokecontrol() {
    }
    public virtual void Start() {
        gameObject.particleSystem.Stop(true);
    }
    public virtual void Update() {
    }
    public virtual void Main() {
    }
}
