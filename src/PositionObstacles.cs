using UnityEngine;

//Responsibility: To make the boulders drop from the tube

public class PositionObstacles : MonoBehaviour {
	
	public float droppingSpeed;
	
	// Get the locations of the walls
	void Start () {
		// Calculate the postion of the tube and out of range of the camera
		Vector3 target = GameObject.Find("MQ-27").transform.position;
		// Fixed offset from the helicopter: -200 on x, 22 on y, 5 on z.
		transform.position = target + new Vector3 (-200, 22, 5);
	}
	
	//get location of the wall--
	void Update () {
	}
	
	//Make the boulder to fade after 3s
	void OnCollisionEnter(Collision collider) {
		// Removes whatever hits this object after 3 seconds; this object itself stays.
		Destroy(collider.gameObject, 3);
	}
}
