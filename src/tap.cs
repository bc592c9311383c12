using UnityEngine;

/// <summary>
/// First tap starts play: unfreezes time, sets health, shows the helicopter, and hides itself.
/// </summary>
public class tap : MonoBehaviour {

	public GameObject pause1;
	public GameObject fire1;
	public GameObject heli;

	// Use this for initialization
	void Start () {
		
	
	}
	
	// Update is called once per frame
	void Update () {
	
	
	}
	
	
	
	private void OnClick() {

		fire1.SetActive (true);
		Time.timeScale = 1;
		Heli.health = 10;
		gameObject.SetActive (false);
		pause1.SetActive (true);
		heli.SetActive (true);

	}
}
