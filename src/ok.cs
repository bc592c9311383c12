using UnityEngine;

/// <summary>
/// Confirms quitting; Application.Quit has no effect in the editor.
/// </summary>
public class ok : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	
	
	private void OnClick() {

		Application.Quit();
		
	}
}
