using UnityEngine;

/// <summary>
/// Example of how to create a singleton sound manager (you'd need to use FindObjectOfType(typeof(SoundEffectsHelper)) to reference it)
/// </summary>
public class SoundEffectsHelper : MonoBehaviour
{
	public AudioClip destroyHelicopterSound;
	public AudioClip dragonFireSound;
	public AudioClip dragonDestroySound;
	public AudioClip fireSound;

	//References the script instance of its self
	public static SoundEffectsHelper instance;
	
	// make this script a global singleton
	void Awake() 
	{
		// A second instance logs an error but still takes over instance, so the last Awake wins.
		if (instance != null)
		{
			Debug.LogError("multiple instances of SoundEffectsHelper !");
		}
		instance = this;
	}
	
	void Start() {
		
	}
	
	public void MakeFireSound()
	{
		makeSound (fireSound);
	}
	
	public void MakeDragonFireSound()
	{
		makeSound (dragonFireSound);
	}
	
	public void MakeHeliDestroySound()
	{
		makeSound (destroyHelicopterSound);
	}
	
	public void MakeDragonDestroySound()
	{
		makeSound (dragonDestroySound);
	}

	private void makeSound(AudioClip soundClip)
	{
		// PlayClipAtPoint plays from a temporary source at this object's position, so the sound
		// keeps playing even when the caller is destroyed.
		AudioSource.PlayClipAtPoint(soundClip, transform.position);
	}
	
	// Update is called once per frame
	void Update()
	{
		
	}
}
