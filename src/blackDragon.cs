using UnityEngine;

/// <summary>
/// Enemy that picks one of two scene paths at spawn and explodes once enough rocket hits drain its
/// health.
/// </summary>
public class blackDragon : MonoBehaviour {

	public int health;
	public GameObject smallExplosion;
	public GameObject largeExplosion;
	private SoundEffectsHelper seh;

	// Use this for initialization
	void Awake () {

		// Both "dragonPath" and "dragonPath2" must exist in the scene, or Find returns null and
		// Awake throws.
		PathManager[] paths = { GameObject.Find("dragonPath").GetComponent<PathManager>(), GameObject.Find("dragonPath2").GetComponent<PathManager>() };
		// Random.Range with int bounds excludes the max, so index is 0 or 1.
		GetComponent<iMove>().pathContainer = paths[Random.Range(0, paths.Length)];
	}

	void Start(){
		seh = GameObject.Find ("SoundEffects").GetComponent< SoundEffectsHelper >();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision collision){

		ContactPoint contact = collision.contacts[0]; 
		Vector3 pos = contact.point; 
		Quaternion rot = Quaternion.identity;

		// The rocket that takes the last point of health kills it; the decrement below then leaves
		// health at zero, so later contacts before its removal score nothing more.
		if (health == 1 && collision.gameObject.CompareTag("Rocket")) {

			GameObject.Find("Obstacles").GetComponent<ObstacleClass>().blackDragonKilled = true;
			seh.MakeDragonDestroySound();
			GameObject.Find("MQ-27").GetComponent<Heli>().UpdateScoreBy(1);
			GameObject.Find("MQ-27").GetComponent<Heli>().UpdateKilled(1);
			Destroy(gameObject,1);
			Instantiate(largeExplosion,pos,Quaternion.identity);
		}
		
		
		if(collision.gameObject.CompareTag("Rocket")) {	
			health -- ;
			Instantiate(smallExplosion,pos,rot);
		}
	}

}
