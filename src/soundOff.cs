/*
 * Clicking this sets full volume and shows the sound-on toggle in place of the sound-off one.
 */
using UnityEngine;

public class soundOff : MonoBehaviour {

	public GameObject on;
	public GameObject off;
	/// <summary>
	/// It is static, so the choice survives scene loads; soundOn sets it false, and Awake reads it
	/// to show the matching toggle.
	/// </summary>
	public static bool SoundOn = true;


	void Awake () {

		if (SoundOn) {

			off.SetActive(false);
			on.SetActive(true);


		} else {

			on.SetActive(false);
			off.SetActive(true);
			
		}
	}

	// Use this for initialization
	void Start () { 
		
		
	} 
	
	// Update is called once per frame
	void Update () {
		
		
	}
	
	
	private void OnClick()
	{
		AudioListener.volume = 1;
		off.SetActive(false);
		on.SetActive(true);
		SoundOn = true;


	}
}
