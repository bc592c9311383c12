/*
 * A click starts a fresh run by resetting time, returning the overlay to its in-game state and
 * loading scene 1.
 */
using UnityEngine;

public class play : MonoBehaviour {


	public GameObject pause1;
	public GameObject replay1;
	public GameObject resume1;
	public GameObject menu1;
	public GameObject sprite1;
	

	// Use this for initialization
	void Start () {

		
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	
	private void OnClick() {


		// These are static on Heli, so the 0 score and 10 health carry into the newly loaded
		// scene.
		Heli.score = 0;
		Heli.health = 10; 
		Time.timeScale = 1;
		pause1.SetActive (true);
		replay1.SetActive (false);
		resume1.SetActive (false);
		menu1.SetActive (false);
		sprite1.SetActive (false);
		Application.LoadLevel(1);
		
	}
}
