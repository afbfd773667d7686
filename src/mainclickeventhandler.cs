using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable()]
public class mainclickeventhandler : MonoBehaviour {
	public mainclickeventhandler() {
	}
	
	[System.NonSerializedAttribute()]
	public static string clicked;
	
	public virtual void Start() {
		clicked = null;
	}
	
	public virtual void Update() {
	}
	
	public virtual void OnMouseDown() {
		if (transform.parent == null) {
			return;
		}
		UnityEngine.Debug.Log(RuntimeServices.op_Addition("Clicked object is", transform.parent.gameObject.name));
		int index;
		// Undo the previous selection first by stopping its smoke and restoring the plain texture.
		if (clicked != null) {
			GameObject.Find(RuntimeServices.op_Addition(clicked, "/Cube/Smoke")).particleSystem.Stop(true);
			// Walks SubCube1, SubCube2 and onward by name until Find returns null, so a gap in the
			// numbering ends the walk.
			for (index = 1; GameObject.Find(RuntimeServices.op_Addition(RuntimeServices.op_Addition(clicked, "/Cube/SubCube"), index)) != null; ++index) {
				GameObject.Find(RuntimeServices.op_Addition(RuntimeServices.op_Addition(clicked, "/Cube/SubCube"), index)).renderer.material.mainTexture = (Texture)Resources.Load("materials/kutu");
			}
		}
		// The selection is keyed by the grandparent's name, which prefixes the Cube/Smoke and
		// Cube/SubCube paths below.
		clicked = transform.parent.parent.gameObject.name;
		GameObject.Find(RuntimeServices.op_Addition(clicked, "/Cube/Smoke")).particleSystem.Play(true);
		for (index = 1; GameObject.Find(RuntimeServices.op_Addition(RuntimeServices.op_Addition(clicked, "/Cube/SubCube"), index)) != null; ++index) {
			GameObject.Find(RuntimeServices.op_Addition(RuntimeServices.op_Addition(clicked, "/Cube/SubCube"), index)).renderer.material.mainTexture = (Texture)Resources.Load("materials/kutusecili");
		}
	}
	
	public virtual void Main() {
	}
}
