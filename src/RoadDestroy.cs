using UnityEngine;

// Responsibility: To destory the road behind the player's view both as a background and a interactable such as the tunnel

public class RoadDestroy : MonoBehaviour {
	
	private Regenerate recall_road;
	// Get locations of the walls
	void Start () {
		// Needs an object named exactly Road_Scrolling that carries a Regenerate.
		recall_road = GameObject.Find("Road_Scrolling").GetComponent<Regenerate>();
	}
	
	// Get locations of the walls
	void Update () {
		// Toggle method to destroy the road when it reach a certain point
		if (transform.position.x + gameObject.collider.bounds.size.x < Camera.main.transform.position.x+50) {
			// Once the piece's right edge falls below camera x + 50, a new piece is added at the
			// next placement before this one goes.
			recall_road.CreatePrefab();
			Destroy(gameObject);
		}
	}
}
