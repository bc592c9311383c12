using UnityEngine;

public class TimeScaling : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Time scale survives scene loads, so reset any earlier pause here.
        Time.timeScale = 1;
	}
	
	// Update is called once per frame
	void Update () {

        
	}
}
