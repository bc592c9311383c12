/*
 * A click plays the fire sound and calls Attack on each WeaponScript under the object named MQ-27;
 * the sound helper is looked up once in Start, before any click.
 */
using UnityEngine;

public class fireButton : MonoBehaviour {
	
	public AudioClip fire;
	private SoundEffectsHelper seh;

	void Start(){
		seh = GameObject.Find ("SoundEffects").GetComponent< SoundEffectsHelper >();
	}	

	// Update is called once per frame
	void Update () {


	}

	private void OnClick() {

		seh.MakeFireSound ();
		WeaponScript[] children;
		children = GameObject.Find("MQ-27").GetComponentsInChildren<WeaponScript>();
		
		if (children != null)
		{
			foreach (WeaponScript child in children )
				child.Attack(false);
			
		}
		
	}
}
