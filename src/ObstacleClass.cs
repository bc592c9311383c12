using UnityEngine;

/// <summary>
/// Sits on the "Obstacles" object; blackDragon marks its death here.
/// </summary>
public class ObstacleClass : MonoBehaviour {

	public bool blackDragonKilled;
}
