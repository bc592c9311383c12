// One test a job, run through the scenes that example/ builds and driven by its typed commands.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
	/// <summary>
	/// Ten floor contacts use up the starting health of 10 that the first test checks. The wait
	/// then lets the game-over panel show.
	/// </summary>
	static readonly string[] Crash = Enumerable.Repeat("hit MQ-27 floor", 10).Append("wait 2").ToArray();

	/// <summary>
	/// xUnit builds a new instance for each test, so this resets the shared statics first. A fresh
	/// temp prefs file means no high score carries over from another test. Tests run one at a time
	/// because they share these statics.
	/// </summary>
	public JobTests()
	{
		Scenes.Register();
		PlayerPrefs.path = Path.GetTempFileName();
		Time.timeScale = 1;
		soundOff.SoundOn = true;
		AudioListener.volume = 1;
		Application.quitting = false;
		Run("load 0");
	}

	// Runs typed commands and returns what they printed.
	static string Run(params string[] lines)
	{
		// Console output is captured so tests can check what sounds, ads and shares were printed.
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		foreach (string line in lines)
			Program.Run(line);
		Console.SetOut(console);
		return output.ToString();
	}

	static GameObject Get(string name) { return GameObject.Find(name); }
	/// <summary>
	/// Unlike Get, this also returns hidden objects, which suits counting clones.
	/// </summary>
	static GameObject[] All(string name) { return Engine.objects.Where(o => o.name == name).ToArray(); }
	static string Text(string name) { return Get(name).GetComponent<UILabel>().text; }
	/// <summary>
	/// Play in the menu loads the game frozen, and tap starts it.
	/// </summary>
	static void Play() { Run("click play", "click tap"); }

	static void Fire(int rockets)
	{
		for (int i = 0; i < rockets; i++)
			Run("click fire", "wait 0.3");
	}

	[Fact]
	public void PlayLoadsTheGameFrozenAndTapStartsIt()
	{
		Heli.score = 5;
		Run("click play");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(0, Time.timeScale);
		// Loading the game resets score to 0 and health to 10.
		Assert.Equal((0, 10), (Heli.score, Heli.health));
		Run("click tap");
		Assert.Equal(1, Time.timeScale);
		Assert.Null(Get("tap"));
		Assert.All(new[] { "MQ-27", "pause", "fire" }, name => Assert.NotNull(Get(name)));
	}

	[Fact]
	public void UpArrowLeftTouchAndUpButtonsLiftTheHelicopter()
	{
		Play();
		Rigidbody body = Get("MQ-27").rigidbody;
		foreach (string input in new[] { "key UpArrow", "touch 100 100", "touch 700 100" }) {
			body.velocity = new Vector3(0, -50, 0);
			Run(input);
			// Each input runs one frame: lifting sets the velocity to 90, then gravity takes
			// 9.81/60. A touch at x=700 on the 800-wide screen does not lift, so only gravity
			// acts.
			Assert.Equal(input == "touch 700 100" ? -50 - 9.81 / 60 : 90 - 9.81 / 60, body.velocity.y, 2);
		}
		body.velocity = new Vector3(0, -50, 0);
		Run("click up");
		// A click runs no frame, so no gravity is taken and the value is exact.
		Assert.Equal(40, body.velocity.y);
		Run("click upngui");
		Assert.Equal(8, body.velocity.y, 3);
	}

	[Fact]
	public void HeightIsCappedBelowHalfTheScreen()
	{
		Play();
		Get("MQ-27").transform.position = new Vector3(0, 1000, 0);
		Run("wait 0.02");
		// 480 - 240 - 10 = 230, with Screen.height at 480.
		Assert.Equal(480 - 240 - 10, Get("MQ-27").transform.position.y, 1);
	}

	[Fact]
	public void FireLaunchesOneRocketPerCooldownThatFliesUntilItExpiresOrHits()
	{
		Play();
		Vector3 weapon = Get("weapon").transform.position;
		Assert.Contains("sound fire", Run("click fire", "click fire"));
		GameObject rocket = Assert.Single(All("Rocket(Clone)"));
		Assert.Equal(weapon + new Vector3(3, -0.5f, 0), rocket.transform.position);
		Run("wait 1", "click firengui");
		Assert.True(rocket.transform.position.x > weapon.x + 3);
		Assert.Equal(2, All("Rocket(Clone)").Length);
		// By now the first rocket is 60 + 63 frames, about 2.05 s, old and gone. The second rocket
		// remains for the hit below.
		Run("wait 1.05");
		Assert.DoesNotContain(rocket, All("Rocket(Clone)"));
		Run("hit Rocket(Clone) dragon");
		Assert.Empty(All("Rocket(Clone)"));
	}

	[Theory]
	[InlineData("dragon")]
	[InlineData("dynossaur")]
	public void EnemyDiesAtTheFourthRocketOrAtOnceOnLastingContact(string enemy)
	{
		Play();
		Fire(4);
		// Four rockets fly from Fire(4). Each hit takes the first active Rocket(Clone); three
		// leave the enemy alive.
		Run("hit Rocket(Clone) " + enemy, "hit Rocket(Clone) " + enemy, "hit Rocket(Clone) " + enemy);
		Assert.NotNull(Get(enemy));
		Assert.Contains("sound dragonDestroy", Run("hit Rocket(Clone) " + enemy));
		Assert.Null(Get(enemy));
		Assert.Single(All("Explosion(Clone)"));
		// One kill is worth 10 points and adds 1 to the kills label.
		Assert.Equal((10, "1"), (Heli.score, Text("kills")));
		// After the reload, a lasting contact with the helicopter removes the enemy without points
		// or a kill.
		Run("load 1", "stay MQ-27 " + enemy);
		Assert.Null(Get(enemy));
		Assert.Equal((10, "1"), (Heli.score, Text("kills")));
	}

	[Fact]
	public void BlackDragonTakesAPathAndDiesOnceAtTheRocketThatTakesItsLastHealth()
	{
		Play();
		Assert.Contains(Get("blackdragon").GetComponent<iMove>().pathContainer.gameObject.name, new[] { "dragonPath", "dragonPath2" });
		Fire(3);
		// With health 3, two rockets and a helicopter contact leave the black dragon alive.
		Run("hit Rocket(Clone) blackdragon", "hit Rocket(Clone) blackdragon", "hit MQ-27 blackdragon");
		Assert.False(Get("Obstacles").GetComponent<ObstacleClass>().blackDragonKilled);
		Run("hit Rocket(Clone) blackdragon");
		Assert.True(Get("Obstacles").GetComponent<ObstacleClass>().blackDragonKilled);
		// Later contacts do not kill it again: the score stays 10, and it is gone after 1.1 s.
		Run("hit MQ-27 blackdragon", "hit MQ-27 blackdragon", "wait 1.1");
		Assert.Null(Get("blackdragon"));
		Assert.Equal(10, Heli.score);
	}

	[Fact]
	public void ContactsCostHealthAndTheLastEndsTheGame()
	{
		Play();
		Run("hit MQ-27 dragon");
		Assert.Equal("health9", Get("healthbar").GetComponent<UITexture>().mainTexture.name);
		Run("hit MQ-27 dynossaur", "particle MQ-27 dragonfire", "hit MQ-27 floor");
		Assert.Equal(6, Heli.health);
		Assert.Equal("health6", Get("healthbar").GetComponent<UITexture>().mainTexture.name);
		// Each of the four contacts placed one small explosion.
		Assert.Equal(4, All("SmallExplosion(Clone)").Length);
		Heli.score = 40;
		Heli.health = 1;
		// With health 1, one contact ends the game. 1.4 s later the helicopter is gone and the
		// game-over panel is still hidden.
		string said = Run("hit MQ-27 floor", "wait 1.4");
		Assert.Contains("sound heliDestroy", said);
		Assert.Single(All("LargeExplosion(Clone)"));
		Assert.Null(Get("MQ-27"));
		Assert.Null(Get("gameover"));
		// 0.2 s later the panel shows and exactly one interstitial line is printed.
		Assert.Single(Run("wait 0.2").Split('\n'), line => line == "ad: Heyzap interstitial");
		// Total and best match because the temp prefs file started with no high score.
		Assert.Equal(("40", "40"), (Text("total"), Text("best")));
		Assert.All(new[] { "score", "healthbar", "kills", "pause", "fire" }, name => Assert.Null(Get(name)));
	}

	[Fact]
	public void BestScoreIsSavedWhenBeatenAndReadBackNextGame()
	{
		Play();
		Heli.score = 30;
		Run("wait 0.02");
		// The prefs file stores one key=value line per int.
		Assert.Contains("High Score=30", File.ReadAllText(PlayerPrefs.path));
		// Zeroing the field before a load shows the value comes back from the file.
		Heli.highScore = 0;
		Run("load 1");
		Assert.Equal(30, Heli.highScore);
		Heli.score = 20;
		// A lower score leaves both the field and the file at 30.
		Run("click tap", "wait 0.02");
		Assert.Equal(30, Heli.highScore);
		Assert.Contains("High Score=30", File.ReadAllText(PlayerPrefs.path));
	}

	[Fact]
	public void PauseOrEscapeFreezeAndResumeOrEscapeUnfreezeButNotAtGameOver()
	{
		Play();
		Assert.Contains("Leadbolt", Run("click pause"));
		Assert.Equal(0, Time.timeScale);
		Assert.All(new[] { "replay", "resume", "menu", "sprite1", "sprite2" }, name => Assert.NotNull(Get(name)));
		Assert.Null(Get("fire"));
		Run("click resume");
		Assert.Equal(1, Time.timeScale);
		Assert.Null(Get("resume"));
		Assert.NotNull(Get("fire"));
		Run("key Escape");
		Assert.Equal(0, Time.timeScale);
		Assert.NotNull(Get("resume"));
		Run("key Escape");
		Assert.Equal(1, Time.timeScale);
		Assert.Null(Get("resume"));
		// After the crash, Escape neither freezes the game nor shows the overlay.
		Run(Crash);
		Run("key Escape");
		Assert.Equal(1, Time.timeScale);
		Assert.Null(Get("resume"));
	}

	[Fact]
	public void OverlayAndGameOverButtonsRestartOrLeaveTheGame()
	{
		// Replay from the overlay and both game-over buttons each lead to a fresh, frozen game
		// with the score reset.
		foreach (string[] way in new[] { new[] { "click pause", "click replay" }, Crash.Append("click goPlay").ToArray(), Crash.Append("click goReplay").ToArray() }) {
			Play();
			Heli.score = 20;
			Run(way);
			Assert.Equal(1, Application.loadedLevel);
			Assert.NotNull(Get("tap"));
			Assert.Equal(0, Heli.score);
		}
		foreach (string[] way in new[] { new[] { "click pause", "click menu" }, Crash.Append("click goMenu").ToArray() }) {
			Play();
			Run(way);
			Assert.Equal(0, Application.loadedLevel);
			// Leaving to the menu, even from a paused game, restores time scale 1.
			Assert.Equal(1, Time.timeScale);
		}
	}

	[Fact]
	public void MuteAndUnmuteSwapTheIconsAndTheChoiceSurvivesALoad()
	{
		Assert.Null(Get("soundoff"));
		Run("click soundon");
		Assert.Equal(0, AudioListener.volume);
		// The mute survives a command that runs no frame, show, and a menu reload.
		foreach (string line in new[] { "show", "load 0" }) {
			Run(line);
			Assert.Null(Get("soundon"));
			Assert.NotNull(Get("soundoff"));
		}
		Run("click soundoff");
		Assert.Equal(1, AudioListener.volume);
		Assert.NotNull(Get("soundon"));
		Assert.Null(Get("soundoff"));
	}

	[Fact]
	public void MenuPanelsOpenAndCloseAndTheMenuAsksForAds()
	{
		Run("click help");
		Assert.NotNull(Get("back"));
		Assert.Null(Get("play"));
		Run("click back");
		Assert.Null(Get("helpmenu"));
		Assert.NotNull(Get("play"));
		Run("key Escape");
		Assert.NotNull(Get("ok"));
		Assert.Null(Get("play"));
		Run("click cross");
		Assert.Null(Get("quit"));
		Assert.NotNull(Get("play"));
		// Quit only sets the flag, so Program.Run still works for the load after it.
		Run("key Escape", "click ok");
		Assert.True(Application.quitting);
		string said = Run("load 0");
		Assert.Contains("ad: banner shown", said);
		Assert.Contains("ad: AdMob interstitial", said);
		Assert.Contains("ad: banner hidden", Run("click play"));
	}

	[Fact]
	public void MoreOpensTheStorePageAndShareSharesTheLink()
	{
		// Application.OpenURL prints the address instead of opening it.
		Assert.Contains("OpenURL https://play.google.com/store/apps/developer", Run("click more"));
		Assert.Contains("share: ", Run("click share"));
	}

	[Fact]
	public void RoadAndTunnelLayPiecesAndReplaceThoseBehindTheCamera()
	{
		Run("load 1", "wait 0.1");
		// Each strip lays three pieces from 20 in steps of 37: 20, 57, 94.
		Assert.All(new[] { "Road(Clone)", "Tunnel(Clone)" }, name => Assert.Equal(new[] { 20f, 57f, 94f }, All(name).Select(o => o.transform.position.x)));
		Camera.main.transform.position = new Vector3(20, 100, 0);
		Run("wait 0.05");
		// With the camera at x=20 the first piece is behind it and is replaced at 94 + 37 = 131.
		Assert.All(new[] { "Road(Clone)", "Tunnel(Clone)" }, name => Assert.Equal(new[] { 57f, 94f, 131f }, All(name).Select(o => o.transform.position.x)));
	}

	[Fact]
	public void EnemiesArePlacedAndRemoved()
	{
		Run("load 1");
		Vector3 heli = Get("MQ-27").transform.position;
		Assert.Equal(Get("Obstacles").transform.position, Get("dragon").transform.position);
		Assert.Equal(Get("Obstacles").transform.position, Get("dynossaur").transform.position);
		Assert.Equal(heli.x - 200, Get("enemy").transform.position.x);
		Assert.InRange(Get("enemy").transform.position.y - heli.y, 6, 15);
		Assert.Equal(heli + new Vector3(-200, 22, 5), Get("boulder").transform.position);
		// The enemy is still there 2.9 s after the tap and gone by 3.1 s.
		Run("click tap", "hit boulder enemy", "wait 2.9");
		Assert.NotNull(Get("enemy"));
		Run("wait 0.2");
		Assert.Null(Get("enemy"));
		// The dragon is there at about 15.6 s and gone by 15.9 s, along with the dynossaur.
		Run("wait 12.7");
		Assert.NotNull(Get("dragon"));
		Run("wait 0.3");
		Assert.Null(Get("dragon"));
		Assert.Null(Get("dynossaur"));
	}

	[Fact]
	public void RotorsTurnTheHelicopterSwingsAndEffectsPlaceExplosions()
	{
		Play();
		Run("wait 0.25");
		// 720 degrees a second for 0.25 s gives 180 degrees.
		Assert.Equal(180, Get("rotor").transform.eulerAngles.y, 0);
		Assert.Equal(180, Get("tail").transform.eulerAngles.z, 0);
		// The swing is sin(2t) times 10 degrees, wrapped into 0 to 360 by Quaternion.Euler.
		Assert.Equal((Mathf.Sin(Time.time * 2) * 10 + 360) % 360, Get("MQ-27").transform.eulerAngles.z, 2);
		Get("effects").GetComponent<effects>().callForExplosion(new Vector3(5, 6, 0));
		Assert.Equal(new Vector3(5, 6, 0), Assert.Single(All("Explosion(Clone)")).transform.position);
	}

	[Fact]
	public void FadeTestStartButtonLoadsTheSceneItNames()
	{
		// The GUI click at x=200 leaves scene 2 loaded, while the one at x=50 starts the load of
		// the menu.
		Run("load 2", "gui 200 15");
		Assert.Equal(2, Application.loadedLevel);
		Run("gui 50 15");
		Assert.Equal(0, Application.loadedLevel);
	}
}
