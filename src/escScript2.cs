/*
 * Escape during play pauses the game: time stops, the tap prompt and pause button hide, and the
 * replay, resume and menu overlay appears.
 */
using UnityEngine;

public class escScript2 : MonoBehaviour {
	
	public GameObject pause1;
	public GameObject replay1;
	public GameObject resume1;
	public GameObject menu1;
	public GameObject sprite1;
	public GameObject sprite2;
	public GameObject tap;
	public GameObject gameover;

	void Start () {

		AdsManager.HideBanner ();
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Input.GetKeyDown (KeyCode.Escape)) {

			// Once the game-over object is showing, Escape does nothing, so the pause overlay
			// never covers that screen.
			if  (gameover.activeSelf)
			{
				return;
			}
			Time.timeScale = 0;
			tap.SetActive(false);
			pause1.SetActive(false);
			replay1.SetActive(true);
			resume1.SetActive(true);
			menu1.SetActive (true);
			sprite1.SetActive (true);
			sprite2.SetActive (true);

		}
		
		
	}
	
}
