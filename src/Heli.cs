using UnityEngine;
using System;

/// <summary>
/// Helicopter player: handles climbing, the height cap, health, score and the game-over screen.
/// </summary>
public class Heli : MonoBehaviour {
	public float rotation;
	public GameObject R_scoreTexture;
	public GameObject R_scoreLabel;
	public GameObject R_healthbar;
	public GameObject R_dragon;
	public GameObject R_dragonLabel;
	public GameObject R_dragonX;

	//angle x,y,z values for pendulum effect, this effect is used on player when game starts
	public float speed;						//speed of pendulum
	public GameObject pause1;
	public static int score;
	public int killScore;
	public Player player;
	public GameObject gameover;

	//particles
	public GameObject fire1;
	public GameObject largeExplosion;		//large explosion on lading/ gets visible befor helicopter disappears from scene
	public GameObject smallExplosion;		//small explosion on collision with objects

	//helth system related variables
	public static int health = 10;			//number of lives initially
	public UITexture healthbar;				//healhtbar texture
	//two labels for score system
	public UILabel scoring;
	public UILabel D_killed;


	//textures for healthbar
	public Texture a;
	public Texture b;
	public Texture c;
	public Texture d;
	public Texture e;
	public Texture f;
	public Texture g;
	public Texture h;
	public Texture i;
	public Texture j;
	public UILabel totalScaore;
	public UILabel highScoreL;

	public static int highScore;


	private Vector3 initAngles;		//stores inital angles of player, pendulum uses this angle while calculating rotaion

	/// <summary>
	/// The static score and health outlive a scene reload, so they are reset here for each new
	/// game.
	/// </summary>
	void Awake()
	{
		score = 0;
		health = 10;
		highScore = PlayerPrefs.GetInt ("High Score");
	}

	SoundEffectsHelper seh;
	/// <summary>
	/// On starting the game
	/// </summary>
	void Start(){
				seh= GameObject.Find("SoundEffects").GetComponent<SoundEffectsHelper>();
				killScore = 0;
				this.gameObject.SetActive (true);
				// A time scale of zero freezes physics and Time.time, so neither the helicopter
				// nor the pendulum moves until it is raised again.
				Time.timeScale = 0;			// so that game stays idle for sometime
				player = new Player ();
				initAngles = transform.eulerAngles;

	}

	/// <summary>
	/// On update of game.
	/// 
	/// </summary>
	void Update()
    {
		// Saves only when the score passes the stored best, so the write runs once per new high
		// point.
		if(score > highScore)
		{
			highScore = score;
			PlayerPrefs.SetInt("High Score", highScore);
			PlayerPrefs.Save();
		}
		//continously updating rotation
		if((angles.x+angles.y+angles.z) != 0 && speed >0) {
			pendulum (angles.x, angles.y, angles.z);
				}

		// Caps height at half the screen height minus 10, with integer division; an 801-pixel-tall
		// screen gives 801 - 400 - 10 = 391.
		if (transform.position.y > Screen.height - Screen.height / 2 - 10) {					//making flying limit of player
						transform.position = new Vector3 (transform.position.x, Screen.height - Screen.height / 2 - 10, transform.position.z);
				}

		//check for any touches on left screen part
				Rect leftRect = new Rect (0, 0, Screen.width / 2, Screen.height);	
				// Only touches on the left half of the screen make it climb; the touch origin is
				// at the bottom left, like the rect's.
				for (int i = 0; i < Input.touchCount; i++) {
						if (leftRect.Contains (Input.GetTouch (i).position) && Input.touchCount > 0) {
								// Zeroing the velocity first gives every climb the same lift,
								// however fast it was falling.
								rigidbody.velocity = Vector3.zero;
								rigidbody.AddForce (new Vector3 (0, 90, 0), ForceMode.Impulse);
						}
				}




		scoring.text = score + "";

		if (health <= 0) {
						this.gameObject.SetActive (false);
						fire1.SetActive(false);
				}

				
		if (Input.GetKey (KeyCode.UpArrow)) {			//for desktop
						rigidbody.velocity = Vector3.zero;
						rigidbody.AddForce (new Vector3 (0, 90, 0), ForceMode.Impulse);
				}
	}	

	/// <summary>
	/// Pendulum function.
	/// takes x,y,z angles as input
	/// updates player with given angles
	/// </summary>
	void pendulum(float x, float y, float z) {														
		// Swings each axis by sin(time * speed) times its amplitude around the starting rotation.
		transform.localRotation = Quaternion.Euler(initAngles.x+Mathf.Sin (Time.time * speed) * x,initAngles.y+ Mathf.Sin (Time.time * speed) * y, initAngles.z+ Mathf.Sin (Time.time * speed) * z);
		}
	/// <summary>
	/// This function gets called when the helicopter's collider hits any other collider.
	/// functions checks hit and with whom hitted to update proper healthbar or invoke game over
	/// </summary>
	/// <param name="collision">Collision.</param>
	void OnCollisionEnter(Collision collision){
				
				if ((collision.gameObject.CompareTag ("floor"))) {		//collision with floor

						// The first contact point places the small explosion.
						ContactPoint contact = collision.contacts [0];
						Quaternion rot = Quaternion.identity;
						Vector3 pos = contact.point;
						UpdateHealth (-1);
						if (health == 0) {										//if floor hitted/rashed
								Instantiate (largeExplosion);
								Invoke ("LoadGameOver", 1.5f);

						} else {
								Instantiate (smallExplosion, pos, rot);
						}
				}

				if ((collision.gameObject.CompareTag ("dragon"))|| (collision.gameObject.CompareTag ("dynossaur"))) {		//collision with dragon or dinosaur
						
						ContactPoint contact = collision.contacts [0];
						Quaternion rot = Quaternion.identity;
						Vector3 pos = contact.point;
						UpdateHealth (-1);
						if (health == 0) {		
				// check if zero life
								Instantiate (largeExplosion);
								Invoke ("LoadGameOver", 1.5f);

						} else {
								Instantiate (smallExplosion, pos, rot);			//least damage instanciate to it's position
						}
				}


				if (health == 0) {
						seh.MakeHeliDestroySound ();
				}


		}


	/// <summary>
	/// Updates the health health with deltahealth
	///   Update health function changes helth values in game with proper health circle texture rotation 
	/// </summary>
	/// <param name="deltaHealth">Delta health.</param>
	public void UpdateHealth(int deltaHealth)
	{
		// Health is not clamped, and only 1 to 10 have a texture; other values keep the current
		// texture.
		health = health + deltaHealth;
		switch (health) {														// switch case satements changes texture according to health
				case 10:healthbar.mainTexture =a;
						break;
				case 9:healthbar.mainTexture =b;
						break;
				case 8:healthbar.mainTexture =c;
						break;
				case 7:healthbar.mainTexture =d;
						break;
				case 6:healthbar.mainTexture =e;
						break;
				case 5:healthbar.mainTexture =f;
						break;
				case 4:healthbar.mainTexture =g;
						break;
				case 3:healthbar.mainTexture =h;
						break;	
				case 2:healthbar.mainTexture =i;
						break;
				case 1:healthbar.mainTexture =j;
						break;
				}
		// At zero health the callers show the large explosion and, 1.5 seconds later, the game over.
	}

	/// <summary>
	/// UI utility
	/// loads game over after 1.5 second
	/// calls admanager to show interstitial of ad
	/// </summary>
	void LoadGameOver ()
	{
				AdsManager.ShowHeyzapInterstitial(); //Heyzap


		// Hides the in-game display before the final score and the best score are shown.
		R_dragon.SetActive(false);
		R_dragonLabel.SetActive (false);
		R_healthbar.SetActive (false);
		R_scoreLabel.SetActive (false);
		R_scoreTexture.SetActive (false);
		R_dragonX.SetActive (false);
		pause1.SetActive (false);
		totalScaore.text = score+"";
		highScoreL.text = highScore + "";
		gameover.SetActive (true);
		fire1.SetActive (false);
	}

	/// <summary>
	/// UI utility
	/// updates killed scor in game.
	/// </summary>
	/// <param name="killed">killed = +1</param>
	public void UpdateKilled(int killed)
	{
		killScore = killScore + killed;
		D_killed.text = killScore + "";
	}      
	/// <summary>
	/// Updates the score by.
	/// increases score by 10 with deltaScore in input
	/// </summary>
	/// <param name="deltaScore">Delta score.</param>
	public void UpdateScoreBy(int deltaScore)										// function to update score
	{
		// Each unit is worth 10 points, so a deltaScore of 3 adds 30.
		score = score + (deltaScore*10);
		scoring.text = score + "";
	}


	public Vector3 angles;					//x y z angle for pendulum

	void OnParticleCollision(GameObject other) {				//if collided with fire of dragon, call this
				if (other.CompareTag ("particle")) {
						UpdateHealth (-1);
						if (health == 0) {										// check if zero life
								Instantiate (largeExplosion);
								Invoke ("LoadGameOver", 1.5f);

						} else {
								Instantiate (smallExplosion, transform.position, Quaternion.identity);
						}
				}
		}
}
