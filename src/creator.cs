using UnityEngine;

[System.Serializable]
public class creator : MonoBehaviour
{
    public GameObject thePrefab;

    public void Start()
    {
        // Runs once before this object's first frame, spawning one unparented copy at its position
        // and rotation.
        Instantiate(thePrefab, transform.position, transform.rotation);
    }

    public void Update()
    {

    }

    public void Main()
    {

    }

}
