/*
 * A click pauses play: the pause and fire buttons hide, the replay, resume and menu overlay
 * appears, and an interstitial ad is requested.
 */
using UnityEngine;

public class pause : MonoBehaviour {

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

		pause1.SetActive (false);
		replay1.SetActive (true);
		resume1.SetActive (true);
		menu1.SetActive (true);
		sprite1.SetActive (true);
		sprite2.SetActive (true);
		fire1.SetActive (false);
		// A timeScale of 0 halts physics and scaled time until resume, play or replay sets it back
		// to 1.
		Time.timeScale = 0;
		AdsManager.ShowLeadboltInterstial ();



	}
}
