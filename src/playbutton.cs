using UnityEngine;

public class playbutton : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Loads scene 1 frozen; tap unfreezes it and sets health to 10.
	/// </summary>
	private void OnClick()
	{

		Application.LoadLevel(1);
		Time.timeScale = 0;
		Heli.health = 1;
		Heli.score = 0;
	}
}
