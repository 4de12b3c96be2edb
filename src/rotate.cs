using UnityEngine;

public class rotate : MonoBehaviour {
	// Use this for initialization
	int speed=10;
	void Start ()
	{
        
	}	
	// Update is called once per frame
	void Update ()
	{
		// Turns 10 degrees per second about z, independent of frame rate.
		transform.Rotate(0, 0, speed * Time.deltaTime);
	}
}
