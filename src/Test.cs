using UnityEngine;

// Responsibility: To test the fade function for the scene but was not implemented

public class Test : MonoBehaviour {
	public string scene;
	public Color myColor;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Draw the start button
	void OnGUI () {
		// Button is 100x30 pixels at the top-left; a click hands scene and myColor to
		// Initiate.Fade.
		if (GUI.Button(new Rect(0, 0, 100, 30), "Start")) {
			
			Initiate.Fade(scene, myColor, 0.5f);
		}
	}
}
