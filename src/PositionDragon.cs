using UnityEngine;

// Responsibility: Positions the dragon at the speified location and includes death conditions

public class PositionDragon : MonoBehaviour {
	
	private bool islanding;
	public GameObject explosionPrefab;
	private SoundEffectsHelper seh;
	public int dragonHealth = 4;
	
	// Get the locations of the walls
	void Start () {
		// Get the location of the wall
		seh = GameObject.Find("SoundEffects").GetComponent<SoundEffectsHelper>();
		
		Vector3 Obstacles = GameObject.Find ("Obstacles").transform.position;
		// Spawns at the current position of the object named Obstacles.
		transform.position = Obstacles;
	}
	
	//get location of the wall--
	void Update () {
		//Allow the obstacle to stay for 16 secs
		Destroy(gameObject, 16);
	}
	
	/// <summary>
	/// Rockets and the helicopter each remove one point of health per contact.
	/// </summary>
	void OnCollisionEnter(Collision collision) {
		// 4 shots to shoot down a Dragon
		if(collision.gameObject.CompareTag("Rocket") || collision.gameObject.CompareTag("helicopter")) {
			dragonHealth--;
		}
		
		// Only an exact zero triggers the kill, so with the default of 4 the fourth hit does it.
		if (dragonHealth == 0) {
			ContactPoint contact = collision.contacts[0];
			// The explosion is turned to face along the first contact's normal.
			Quaternion rotation = Quaternion.FromToRotation(Vector3.up, contact.normal);
			Vector3 position = contact.point;
			Instantiate(explosionPrefab, position, rotation);
			seh.MakeDragonDestroySound();
			// Destroy waits until the end of the frame, so the score updates below still run.
			Destroy (gameObject, 0);
			GameObject.Find("MQ-27").GetComponent<Heli>().UpdateScoreBy(1);
			GameObject.Find("MQ-27").GetComponent<Heli>().UpdateKilled(1);
			
		}
	}
	
	//making it so that the enemy will not destroy through objects-
	void OnCollisionStay (Collision collision) {  
		ContactPoint contact = collision.contacts[0];
		Quaternion rotation = Quaternion.FromToRotation(Vector3.up, contact.normal);
		Vector3 position = contact.point;
		
		// Lasting contact with the helicopter kills outright, whatever health is left, and still
		// counts as a kill.
		if(collision.gameObject.CompareTag("helicopter")) {
			Instantiate(explosionPrefab, position, rotation);
			seh.MakeDragonDestroySound();
			GameObject.Find("MQ-27").GetComponent<Heli>().UpdateScoreBy(1);
			GameObject.Find("MQ-27").GetComponent<Heli>().UpdateKilled(1);
			Destroy (gameObject);
		}
	}
}
