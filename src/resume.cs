/*
 * Resuming undoes the pause overlay: time runs at 1 again, the fire and pause buttons return, and
 * the replay, resume, menu and both sprite objects hide.
 */
using UnityEngine;

public class resume : MonoBehaviour {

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
	void Update () { 

		// Escape runs the same steps as a click, so the overlay can be left without touching it;
		// Update runs only while this object is active.
		if (Input.GetKeyDown (KeyCode.Escape)) {

			fire1.SetActive(true);
			
			Time.timeScale = 1;
			pause1.SetActive(true);
			replay1.SetActive(false);
			resume1.SetActive(false);
			menu1.SetActive (false);
			sprite1.SetActive (false);
			sprite2.SetActive (false );

		}
	
	}
	
	
	private void OnClick() {

		fire1.SetActive(true);
		
		Time.timeScale = 1;
		pause1.SetActive(true);
		replay1.SetActive(false);
		resume1.SetActive(false);
		menu1.SetActive (false);
		sprite1.SetActive (false);
		sprite2.SetActive (false );

	}
}
