/*
 * At start the main menu shows a banner and an interstitial ad; while Escape is held, the menu
 * buttons give way to the quit panel.
 */
using UnityEngine;

public class quitScript : MonoBehaviour {

	public GameObject play;
	public GameObject share;
	public GameObject more;
	public GameObject help;
	public GameObject soundOn;
	public GameObject soundOff;
	public GameObject quit;
	
	
	void Start () {

		AdsManager.ShowBanner ();
		AdsManager.ShowAdmobInterstitial ();
		
	}
	
	// Update is called once per frame
	void Update () {

		// GetKey is true on every frame the key is down, so these toggles repeat until release;
		// cross reverses them.
		if (Input.GetKey (KeyCode.Escape))
		{
			quit.SetActive (true);
			play.SetActive (false);
			share.SetActive (false);
			more.SetActive (false);
			help.SetActive (false);
			soundOn.SetActive (false);
			soundOff.SetActive (false);
		}

		
	}
	
}
