using UnityEngine;

// Responsibility: To destroy the tube behind the player's view

public class TunnelDestroy : MonoBehaviour {
	
	private Regenerate recall_tunnel;
	// Get locations of the walls
	void Start () {
		// Needs an object named exactly Tunnel_Scrolling that carries a Regenerate.
		recall_tunnel = GameObject.Find("Tunnel_Scrolling").GetComponent<Regenerate>();
	}
	
	// Get locations of the walls
	void Update () {
		// Toggle method to destroy the tube when it reach a certain point
		if (transform.position.x + gameObject.collider.bounds.size.x < Camera.main.transform.position.x+50) {
			// A replacement piece is added at the next placement before this one is removed.
			recall_tunnel.CreatePrefab();
			Destroy(gameObject);
		}
	}
}
