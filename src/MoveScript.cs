using UnityEngine;

/// <summary>
/// Moves its object each frame along direction at speed, both set in the inspector: the rocket's flight.
/// </summary>
public class MoveScript : MonoBehaviour {

	public Vector3 direction = new Vector3 (1, 0, 0);
	public float speed;

	// Update is called once per frame
	void Update () {
		transform.position = transform.position + direction * speed * Time.deltaTime;
	}
}
