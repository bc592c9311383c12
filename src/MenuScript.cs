using UnityEngine;

public class MenuScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void OnClick(){
		// Reloads scene 0, where Heli.Awake again resets score and health.
		Application.LoadLevel(0);
		Heli.health = 10;
	}
	void Update () {
	
	}
}
