/*
 * A click shows the pause button, reloads scene 1, and resets Heli's static health to 10 and score
 * to 0.
 */
using UnityEngine;

public class replayScript : MonoBehaviour {
	
	public GameObject pause1;
	public GameObject fire1;


	// Use this for initialization
	void Start () {
		
		
	}
	
	private void OnClick() {


		pause1.SetActive (true);
		Application.LoadLevel(1);
		Heli.health = 10; 
		Heli.score = 0;
	}
	
	void Update () {


	}
	

}
