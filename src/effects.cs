using UnityEngine;

/// <summary>
/// Spawns the explosion prefab, keeping the prefab's own rotation.
/// </summary>
public class effects : MonoBehaviour {
	
	public GameObject explosion;

	public void callForExplosion(Vector3 position){

		Instantiate(explosion, position, explosion.transform.rotation);

	}
	

	
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
