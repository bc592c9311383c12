using UnityEngine;

// Responsibility: Regenerates the instance positions of the tube and road

public class Regenerate : MonoBehaviour {
	// Getting information about the parts that should regenerate
	// As well as giving its randomness and random numbers
	public Transform[] prefab;
	public int numberOfObjects;
	public Vector3 startPosition;
	private Vector3 nextPosition;
	private static System.Random rnd = new System.Random();
	
	// Get locations of the walls
	void Start () {
		// Placement starts at startPosition, which is set in the inspector.
		nextPosition = startPosition;
	}
	
	// Get locations of the walls
	void Update () {
		PreGenerate();
	}
	
	// Toggle method to create new prefab when the condition is met
	public void CreatePrefab () {
		// Getting the locations ready for the next Tunnel for regeneration
		Transform clone = Instantiate(prefab[RandomNumber()]) as Transform;
		clone.position = nextPosition;
		// Each piece overlaps the last by 3 units, so a piece 40 wide moves the next placement 37
		// further on x.
		nextPosition.x += clone.collider.bounds.size.x - 3;
		
		
	}
	
	int RandomNumber () {
		// The index runs from 0 to prefab.Length - 1; with an empty array the lookup in
		// CreatePrefab throws.
		return rnd.Next(0, prefab.Length);
	}
	
	void PreGenerate () {
		// This loop is to generate the first random prefab but this loop should only run once as it would destory the prefabs in front of it
		if (numberOfObjects > 0) {
			CreatePrefab();
			numberOfObjects--;
		}
	}
}
