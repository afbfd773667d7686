/// <summary>
/// Shows a frame count in this object's GUIText. Update adds one per frame, so the text shows
/// frames since start plus the counter's serialized initial value.
/// </summary>
[System.Serializable]
public class guitextexample : UnityEngine.MonoBehaviour {
    public int counter;
    public guitextexample() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
        counter++;
        guiText.text = "Hello whats up? Counter:" + counter;
    }
    public virtual void Main() {
    }
}
