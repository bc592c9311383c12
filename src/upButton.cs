using UnityEngine;

/// <summary>
/// Each click gives the helicopter one upward impulse of 90.
/// </summary>
public class upButton : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	private void OnClick() {

		GameObject.Find("MQ-27").GetComponent<Heli>().rigidbody.AddForce(new Vector3 (0,90,0),ForceMode.Impulse);

	}
}
