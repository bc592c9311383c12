using UnityEngine;

/// <summary>
/// Mutes all audio and records the choice in soundOff.SoundOn.
/// </summary>
public class soundOn : MonoBehaviour {
	
	public GameObject on;
	public GameObject off;




	
	// Use this for initialization
	void Start () {
		
	
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	
	private void OnClick()
	{
		AudioListener.volume = 0;
		on.SetActive(false);
		off.SetActive(true);
		soundOff.SoundOn = false;
	}
}
