using UnityEngine;

/**
 * Responsibility: rotatetail to make the object rotates using 1 axis.
 */ 

public class rotatetail : MonoBehaviour {
	// Initializing variables to allow the flexibility of changing the rotation speed via inspector
	public float rotSpeed;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		//The rotation speed and the axis rotated
		this.transform.Rotate (0, 0, rotSpeed * Time.deltaTime, Space.Self);
	}
}
