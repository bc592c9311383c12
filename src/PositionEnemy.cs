using UnityEngine;

// Responsibility: Position the enemies outside the cam range

public class PositionEnemy : MonoBehaviour {
	// Get the locations of the walls
	void Start () {
		// Calculate the postion of the tube and out of range of the camera
		Vector3 target = GameObject.Find("MQ-27").transform.position;
		// Offset from the helicopter by -200 on x, a random integer on y, and 5 on z.
		transform.position = target + new Vector3 (-200, Random.Range(15,5),5);
	}
	
	//get location of the wall--
	void Update () {
		
	}
}
