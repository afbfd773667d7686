using UnityEngine;

[System.Serializable]
public class playclip : MonoBehaviour {
	[System.NonSerialized]
	public static AudioClip clip;

	public virtual void Start () {}
	/// <summary>
	/// Runs every frame, so a new one-shot overlaps the previous ones.
	/// </summary>
	public virtual void Update () { playClip(); }


	public virtual void playClip (){
		GetComponent<AudioSource>().PlayOneShot(clip);
	}
}
