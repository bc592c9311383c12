using UnityEngine;

// Responsibility: To shoot a shot

public class ShotScript : MonoBehaviour {
	
	public Heli forScoring;
	
	public bool isEnemyShot;
	//Damage when it collied with player or enemy
	public int damage = 1;
	/// <summary>
	/// Lifetime in seconds before the shot removes itself.
	/// </summary>
	public float time = 2;
	
	// Use this for initialization
	void Start () {
		forScoring = new Heli();
		//Make the rockets fade away
		Destroy(gameObject, time);
	}
	
	
	void update () {
	}
	
	// Used to destroy the rocket after hitting a Dragon
	void OnCollisionEnter(Collision collider) {
		// Only dragon or dynossaur contacts remove the rocket at once; any other hit leaves it
		// until its timer runs out.
		if(collider.gameObject.CompareTag("dragon")) {
			Destroy(gameObject);
		}
		if(collider.gameObject.CompareTag("dynossaur")) {
			Destroy(gameObject);
		}
	}
}
