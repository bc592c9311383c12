/*
 * A click restarts from the pause overlay, showing the pause button again and hiding the overlay.
 */
using UnityEngine;

public class replay : MonoBehaviour {

	public GameObject pause1;
	public GameObject replay1;
	public GameObject resume1;
	public GameObject menu1;
	public GameObject sprite1;
	public GameObject sprite2;
	public GameObject fire1;

	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	
	private void OnClick() {

		pause1.SetActive (true);
		replay1.SetActive (false);
		resume1.SetActive (false);
		menu1.SetActive (false);
		sprite1.SetActive (false);
		sprite2.SetActive (false );
		// Score and health are static and timeScale is global, so setting them after the load call
		// still carries into the reloaded scene.
		Application.LoadLevel(1);
		Time.timeScale = 1;
		Heli.score = 0;
		Heli.health = 10; 

	}
}
