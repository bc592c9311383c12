using UnityEngine;

// Responsibility: Positions the dynossaur at the speified location and includes death conditions

public class PositionDynossaur : MonoBehaviour {
	
	public GameObject explosionPrefab;
	private SoundEffectsHelper seh;
	public int dynossaurHealth = 4;
	
	// Get the locations of the walls
	void Start () {
		// Get the location of the wall
		seh = GameObject.Find("SoundEffects").GetComponent<SoundEffectsHelper>();
		
		Vector3 Obstacles = GameObject.Find ("Obstacles").transform.position;
		// Spawns at the current position of the object named Obstacles.
		transform.position = Obstacles;
	}
	
	// 4 shots to shoot down a Dynossaur
	void OnCollisionEnter(Collision collision) {
		if(collision.gameObject.CompareTag("Rocket")) {
			dynossaurHealth--;
		}
		// A rocket and the helicopter each cost one point, so four contacts of either kind kill
		// it.
		if(collision.gameObject.CompareTag("helicopter")) {
			dynossaurHealth--;
		}
		
		// Only an exact zero triggers the explosion and scoring.
		if (dynossaurHealth == 0) {
			ContactPoint contact = collision.contacts[0];
			Quaternion rotation = Quaternion.FromToRotation(Vector3.up, contact.normal);
			Vector3 position = contact.point;
			// Give an explosion effect after it has been killed
			Instantiate(explosionPrefab, position, rotation);
			seh.MakeDragonDestroySound();
			// Destroy waits until the end of the frame, so the score updates below still run.
			Destroy (gameObject);
			GameObject.Find("MQ-27").GetComponent<Heli>().UpdateScoreBy(1);
			GameObject.Find("MQ-27").GetComponent<Heli>().UpdateKilled(1);
			
		}
	}
	//making it so that the enemy will not destroy through objects-
	void OnCollisionStay (Collision collision) {  
		ContactPoint contact = collision.contacts[0];
		Quaternion rotation = Quaternion.FromToRotation(Vector3.up, contact.normal);
		Vector3 position = contact.point;
		
		// Lasting contact with the helicopter kills outright, whatever health is left.
		if(collision.gameObject.CompareTag("helicopter")) {
			Instantiate(explosionPrefab, position, rotation);
			seh.MakeDragonDestroySound();
			GameObject.Find("MQ-27").GetComponent<Heli>().UpdateScoreBy(1);
			GameObject.Find("MQ-27").GetComponent<Heli>().UpdateKilled(1);
			Destroy (gameObject);
		}
	}
	
	//get location of the wall--
	void Update () {
		Destroy(gameObject, 16);
		
		// Removes it again if health reached zero outside OnCollisionEnter.
		if (dynossaurHealth == 0) {
			Destroy (gameObject);
		}
	}
}
