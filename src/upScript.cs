using UnityEngine;

/**
 * Responsibility: upScript for the player to move the helicopter upwards using an NGUI button. Same as the up script that was created for upwards movement via keyboard
 */ 
public class upScript : MonoBehaviour {
	
	//apply force to the helicopter
	private Heli heli;	//Getting the rigidbody via Heli

	// Use this for initialization
	void Start () {
		heli = GameObject.Find("MQ-27").GetComponent<Heli>();
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnClick () {
		//Z axis is made as a fake 2D by restriction, making it remain static by default
		bool didPressButton = Input.GetButtonDown("up");
		didPressButton |= Input.GetButtonDown("fire");
		// Zeroing velocity first makes each click give the same climb, however fast the helicopter
		// was falling.
		heli.rigidbody.velocity = Vector3.zero;	    //Reset the speed of rigidbody
		// With the default force mode, the 400 upward units act for a single physics step.
		heli.rigidbody.AddForce(new Vector3 (0, 400, 0));	    //Upwards movement when the button is click
	}
}
