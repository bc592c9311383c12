/*
 * A click on the pause overlay's menu button hides all six overlay objects and then loads the
 * scene at build index 0.
 */
using UnityEngine;

public class menu : MonoBehaviour {

	
	public GameObject pause1;
	public GameObject replay1;
	public GameObject resume1;
	public GameObject menu1;
	public GameObject sprite1;
	public GameObject sprite2;

	void Awake () {

		
	}

	// Use this for initialization
	void Start () {





	}
	
	// Update is called once per frame
	void Update () {

	}
	
	
	private void OnClick() {

		pause1.SetActive (false);
		replay1.SetActive (false);
		resume1.SetActive (false);
		menu1.SetActive (false);
		sprite1.SetActive (false);
		sprite2.SetActive (false );
		// Time.timeScale is not changed here; it is a global setting and keeps its value across
		// the scene load.
		Application.LoadLevel(0);
		
	}
}
