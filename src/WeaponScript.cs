using UnityEngine;

// Responsibility: To attack and will make the shot objects and shoot the rocket

public class WeaponScript : MonoBehaviour {
	
	// Variable to store the new instance of rockets
	public Transform shotPrefab;
	public Transform ThreeShots;
	
	//Position variable
	private float shootCooldown;
	
	/// <summary>
	/// Seconds between shots; 0.25 allows at most four shots per second.
	/// </summary>
	public float shootingRate = 0.25f;	// Getting the firing rate for the shot release
	
	//Initialize the variables
	void Start () {
		shootCooldown = 0f;
	}
	
	// Allow the shots that were created to cooldown and are able to create new shots
	void Update () {
		if(shootCooldown > 0) {
			// Counts down by frame time and can end slightly below zero, which still allows a
			// shot.
			shootCooldown -= Time.deltaTime;
		}
	}
	
	//Condition for the shooting when the shoot command and has no key holding any other object
	public void Attack (bool isEnemy) 
	{
		// Calls made while the cooldown is still running do nothing.
		if (CanAttack) {
			//Getting the cooldown for next shot after the previous have cooled down
			shootCooldown = shootingRate;
			
			//Getting new shots ready for the Weapon
			Transform shotTransform = Instantiate(shotPrefab) as Transform;
			Vector3 instancePosition = transform.position;
			
			//checks which one is the player, and use if else statement to make the enemy shoot from different location
			if(!isEnemy) {
				// Player shots spawn 3 units further on x and 0.5 lower; enemy shots spawn at the
				// weapon itself.
				instancePosition.x += 3;					
				instancePosition.y -= 0.5f;
			} else if (isEnemy) {
			}
			
			shotTransform.position = instancePosition;
			ShotScript shot = shotTransform.gameObject.GetComponent<ShotScript>();
			
			//assign if the shot is by an enemy it will attack the player
			if(shot != null) {
				// A prefab without ShotScript still spawns, but gets no enemy flag.
				shot.isEnemyShot = isEnemy;	
			}
			
			//move down towards a direction
			MoveScript move = shotTransform.gameObject.GetComponent<MoveScript>();
		}
	}
	
	// to check if the cooldown has ended for the next shot
	public bool CanAttack {
		get {
			return shootCooldown <= 0f;
		}
	}
}
