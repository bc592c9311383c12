using UnityEngine;

/// <summary>
/// Opens the developer's store page in the external browser.
/// </summary>
public class more : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	
	
	
	private void OnClick() {

		Application.OpenURL("https://play.google.com/store/apps/developer?id=SelriLin");
		
	}
}
