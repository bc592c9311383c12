/*
 * A click closes the help screen and brings back the main menu, showing the buttons and both sound
 * toggles that help hid, then hiding the help panel.
 */
using UnityEngine;

public class menu1 : MonoBehaviour {

	public GameObject help;
	public GameObject play;
	public GameObject more;
	public GameObject share;
	public GameObject soundOn;
	public GameObject helpmenu;
	public GameObject soundOff;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	
	private void OnClick() {

		soundOff.SetActive (true);
		help.SetActive (true);
		play.SetActive (true);
		more.SetActive (true);
		share.SetActive (true);
		soundOn.SetActive (true);
		helpmenu.SetActive (false);

	}
}
