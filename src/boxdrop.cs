using UnityEngine;

public class boxdrop : MonoBehaviour 
{
	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	void OnCollisionEnter(Collision TheCollision)
	{
		// Matches by exact object name, so a renamed wall stops logging.
		if (TheCollision.gameObject.name == "Wall") 
			Debug.Log("I hit the wall");
	}
}
