/*
 * A click swaps the main menu for the help screen: the help panel is shown, and every main menu
 * button, including both sound toggles, is hidden; menu1 reverses this.
 */
using UnityEngine;

public class help : MonoBehaviour {

	public GameObject help1;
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

		soundOff.SetActive (false);
		helpmenu.SetActive (true);
		help1.SetActive (false);
		play.SetActive (false);
		more.SetActive (false);
		share.SetActive (false);
		soundOn.SetActive (false);

	}


}
