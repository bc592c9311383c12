using UnityEngine;

public class SoundHelper2 : MonoBehaviour {

	public AudioClip click;
    public static SoundHelper2 inst; 

    void Awake()
    {
        inst = this; 
    }
    // Use this for initialization
    void Start () {
	
	}
	
	public void makeClickSound () {

	}
	
	private void makeSound(AudioClip clip){
		// Plays through a temporary source left at this position, so the sound outlives this
		// object.
		AudioSource.PlayClipAtPoint(clip, transform.position); 
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
