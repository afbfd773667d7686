using UnityEngine;

[System.Serializable]
public class playclip : MonoBehaviour {
	[System.NonSerialized]
	public static AudioClip clip;

	/// <summary>
	/// Plays the clip once, when the scene starts.
	/// </summary>
	public virtual void Start () { playClip(); }
	public virtual void Update () {}


	public virtual void playClip (){
		GetComponent<AudioSource>().PlayOneShot(clip);
	}
}
