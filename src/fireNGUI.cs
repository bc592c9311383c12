using UnityEngine;

/**
 * Responsibility: fireNGUI for the player to shoot a projectile in the world using an NGUI button. 
 * Same as the fire script that was created for using the keyboard
 */ 
public class fireNGUI : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnClick () {
		//Allowing the player the NGUI button to shoot the projectile
		WeaponScript[] weapons = GameObject.Find ("MQ-27").GetComponentsInChildren<WeaponScript> (); //Getting the weapon script
		if(weapons != null) {
			foreach(WeaponScript weapon in weapons) {
				weapon.Attack (false);	//This will be to get the script of weapon for the animation purpose
			}
		}
	}
}
