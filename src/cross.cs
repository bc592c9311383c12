/*
 * A click hides the quit panel and brings back every main menu button and both sound toggles,
 * undoing exactly what quitScript does while Escape is held.
 */
using UnityEngine;

public class cross : MonoBehaviour {

	public GameObject play;
	public GameObject share;
	public GameObject more;
	public GameObject help;
	public GameObject soundOn;
	public GameObject soundOff;
	public GameObject quit;
	

	
	// Use this for initialization
	void Start () {
	
		
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	
	private void OnClick() {

		quit.SetActive (false);
		play.SetActive (true);
		share.SetActive (true);
		more.SetActive (true);
		help.SetActive (true);
		soundOn.SetActive (true);
		soundOff.SetActive (true);
		
	}





	

}
