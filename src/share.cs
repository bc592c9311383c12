using UnityEngine;

/// <summary>
/// Shares the store page link through the social sharing plugin.
/// </summary>
public class share : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	private void OnClick()

	{
		SocialNetworks.ShareURL("Heli in Dragon City", "https://play.google.com/store/apps/details?id=com.selrilin.heli.in.dragon.city");
	}
}
