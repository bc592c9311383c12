using UnityEngine;

/// <summary>
/// Click handler is empty, so this button does nothing.
/// </summary>
public class exitbutton : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
		
	}
	
	private void OnClick()
	{
		
	}
	
	
	// Update is called once per frame
	void Update () {
		
	}
}
