// The scenes, built in code as the editor's scene files would hold them: 0 the menu, 1 the game,
// 2 the fade test. Textures and audio clips are blank placeholders with names.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	public static void Register()
	{
		// A scene's place in this list is its number for load n and loadedLevel. Its name serves
		// LoadLevel(string): "menu" gives 0.
		Engine.scenes = new List<(string name, System.Action build)> { ("menu", Menu), ("game", Game), ("fade test", FadeTest) };
	}

	/// <summary>
	/// The parent is set before the position, so x and y are world coordinates. A hidden object is
	/// not found by Find and is not woken or started until it is shown.
	/// </summary>
	static GameObject Make(string name, float x = 0, float y = 0, GameObject parent = null, string tag = "Untagged", bool hidden = false)
	{
		GameObject o = new GameObject(name) { tag = tag };
		if (parent != null)
			o.transform.parent = parent.transform;
		o.transform.position = new Vector3(x, y, 0);
		o.SetActive(!hidden);
		return o;
	}

	// Kept out of the scene: only its copies join it.
	static GameObject Prefab(string name, string tag = "Untagged")
	{
		GameObject o = Make(name, tag: tag);
		// The GameObject constructor adds every object to Engine.objects. Taking the prefab out
		// keeps it from frames, Find and Wire, while Instantiate puts copies into the scene.
		Engine.objects.Remove(o);
		return o;
	}

	/// <summary>
	/// Each road or tunnel piece is a prefab carrying its script T and a collider 40 wide.
	/// </summary>
	static GameObject Piece<T>(string name) where T : MonoBehaviour, new()
	{
		GameObject o = Prefab(name);
		o.AddComponent<T>();
		o.AddComponent<Collider>().bounds.size = new Vector3(40, 10, 10);
		return o;
	}

	/// <summary>
	/// The name is what sound lines and texture checks print.
	/// </summary>
	static T Art<T>(string name) where T : Object, new() { return new T { name = name }; }

	// Sets each public field still empty to the object its name says, as the editor's saved references do.
	static void Wire(Dictionary<string, object> refs)
	{
		// Only root objects are walked, and children are reached through GetComponentsInChildren,
		// so each script is met once. Hidden objects are included, since no activity is checked,
		// and prefabs are skipped. GetFields returns public fields only, static ones too. A
		// value-type field never reads null, so it is never set. A GameObject value for a field of
		// component type becomes that object's component of the field's type, or null if it has
		// none.
		foreach (MonoBehaviour b in Engine.objects.Where(o => o.transform.parent == null).SelectMany(o => o.GetComponentsInChildren<MonoBehaviour>()))
			foreach (FieldInfo f in b.GetType().GetFields())
				if (refs.TryGetValue(f.Name, out object v) && f.GetValue(b) == null)
					f.SetValue(b, v is GameObject g && f.FieldType != typeof(GameObject) ? g.GetComponent(f.FieldType) : v);
	}

	static void Menu()
	{
		// The MainCamera tag is what Camera.main looks for.
		Make("camera", tag: "MainCamera").AddComponent<Camera>();
		GameObject root = Make("menu");
		root.AddComponent<quitScript>();
		root.AddComponent<TimeScaling>();
		root.AddComponent<SoundHelper2>();
		GameObject play = Make("play", 0, 50);
		play.AddComponent<playbutton>();
		GameObject help = Make("help", 0, 0);
		help.AddComponent<help>();
		// Children of a hidden panel, such as back, are inactive through activeInHierarchy until
		// the panel is shown.
		GameObject helpmenu = Make("helpmenu", hidden: true);
		Make("back", 0, -100, helpmenu).AddComponent<menu1>();
		GameObject more = Make("more", -100, -50);
		more.AddComponent<more>();
		GameObject share = Make("share", 100, -50);
		share.AddComponent<share>();
		// Both sound icons sit at the same spot and start shown; which one stays shown is left to
		// their scripts.
		GameObject on = Make("soundon", 300, 200);
		on.AddComponent<soundOn>();
		GameObject off = Make("soundoff", 300, 200);
		off.AddComponent<soundOff>();
		GameObject quit = Make("quit", hidden: true);
		Make("ok", -50, -50, quit).AddComponent<ok>();
		Make("cross", 50, -50, quit).AddComponent<cross>();
		Make("exit", 300, -200).AddComponent<exitbutton>();
		// Several keys name the same object because different scripts call the same reference by
		// different field names.
		Wire(new Dictionary<string, object> {
			["play"] = play, ["help"] = help, ["help1"] = help, ["helpmenu"] = helpmenu, ["more"] = more, ["share"] = share,
			["soundOn"] = on, ["on"] = on, ["soundOff"] = off, ["off"] = off, ["quit"] = quit, ["click"] = Art<AudioClip>("click"),
		});
	}

	static void Game()
	{
		Make("camera", 0, 100, tag: "MainCamera").AddComponent<Camera>();
		Make("SoundEffects").AddComponent<SoundEffectsHelper>();
		Make("Obstacles", 60, 100).AddComponent<ObstacleClass>();
		Make("floor", tag: "floor").AddComponent<Collider>().bounds.size = new Vector3(1000, 1, 10);

		// The Rigidbody makes Engine.Frame pull the helicopter down by gravity and move it by its
		// velocity each frame.
		GameObject heli = Make("MQ-27", 0, 100, tag: "helicopter");
		heli.AddComponent<Rigidbody>();
		heli.AddComponent<Collider>().bounds.size = new Vector3(8, 3, 3);
		Heli h = heli.AddComponent<Heli>();
		h.speed = 2;
		h.angles = new Vector3(0, 0, 10);
		// Child positions are stored relative to the parent, so rotor, tail and weapon move with
		// the helicopter.
		Make("rotor", 0, 102, heli).AddComponent<rotaterooter>().rotSpeed = 720;
		Make("tail", -4, 101, heli).AddComponent<rotatetail>().rotSpeed = 720;
		Make("weapon", 2, 99, heli).AddComponent<WeaponScript>();
		// The rocket prefab is reached by scripts through the shotPrefab field and copied as
		// Rocket(Clone).
		GameObject rocket = Prefab("Rocket", "Rocket");
		rocket.AddComponent<Collider>().bounds.size = new Vector3(2, 1, 1);
		rocket.AddComponent<ShotScript>();
		rocket.AddComponent<MoveScript>().speed = 60;

		GameObject dragon = Make("dragon", tag: "dragon");
		dragon.AddComponent<PositionDragon>();
		Make("dragonfire", -3, 0, dragon, "particle").AddComponent<particleScript>();
		Make("dynossaur", tag: "dynossaur").AddComponent<PositionDynossaur>();
		Make("dragonPath", 100, 150).AddComponent<PathManager>();
		Make("dragonPath2", 100, 50).AddComponent<PathManager>();
		GameObject black = Make("blackdragon", 100, 150, tag: "dragon");
		black.AddComponent<iMove>();
		black.AddComponent<blackDragon>().health = 3;
		Make("enemy").AddComponent<PositionEnemy>();
		Make("boulder").AddComponent<PositionObstacles>();
		Regenerate road = Make("Road_Scrolling").AddComponent<Regenerate>();
		// Instantiate on a Transform returns the copy's Transform, so Regenerate gets components
		// of the new pieces.
		road.prefab = new[] { Piece<RoadDestroy>("Road").transform };
		road.startPosition = new Vector3(20, 0, 0);
		Regenerate tunnel = Make("Tunnel_Scrolling").AddComponent<Regenerate>();
		tunnel.prefab = new[] { Piece<TunnelDestroy>("Tunnel").transform };
		tunnel.startPosition = new Vector3(20, 240, 0);
		road.numberOfObjects = tunnel.numberOfObjects = 3;

		// health[0] is named "health10" and health[9] "health1", so the bar starts on the full
		// texture.
		Texture[] health = Enumerable.Range(0, 10).Select(i => Art<Texture>("health" + (10 - i))).ToArray();
		GameObject scoreicon = Make("scoreicon", -380, 220);
		scoreicon.AddComponent<UITexture>().mainTexture = Art<Texture>("score");
		GameObject score = Make("score", -340, 220);
		score.AddComponent<UILabel>().text = "0";
		GameObject healthbar = Make("healthbar", 0, 220);
		healthbar.AddComponent<UITexture>().mainTexture = health[0];
		GameObject icon = Make("dragonicon", 300, 220);
		icon.AddComponent<UITexture>().mainTexture = Art<Texture>("dragon");
		GameObject kills = Make("kills", 360, 220);
		kills.AddComponent<UILabel>().text = "0";
		GameObject x = Make("x", 330, 220);
		x.AddComponent<UILabel>().text = "x";
		GameObject tap = Make("tap");
		tap.AddComponent<tap>();
		// The pause button, the overlay buttons and fire start hidden.
		GameObject pause = Make("pause", 380, 180, hidden: true);
		pause.AddComponent<pause>();
		Make("esc").AddComponent<escScript2>();
		GameObject replay = Make("replay", -100, 0, hidden: true);
		replay.AddComponent<replay>();
		GameObject resume = Make("resume", 0, 0, hidden: true);
		resume.AddComponent<resume>();
		GameObject menu = Make("menu", 100, 0, hidden: true);
		menu.AddComponent<menu>();
		// sprite1 and sprite2 have no scripts; they are found only through the fields Wire fills.
		GameObject sprite1 = Make("sprite1", hidden: true);
		GameObject sprite2 = Make("sprite2", hidden: true);
		GameObject fire = Make("fire", 350, -200, hidden: true);
		fire.AddComponent<fireButton>();
		Make("firengui", 250, -200).AddComponent<fireNGUI>();
		Make("up", -350, -200).AddComponent<upButton>();
		Make("upngui", -250, -200).AddComponent<upScript>();
		Make("effects").AddComponent<effects>();
		// The game-over panel starts hidden, so its labels and buttons are inactive with it.
		GameObject gameover = Make("gameover", hidden: true);
		GameObject total = Make("total", 0, 50, gameover);
		total.AddComponent<UILabel>();
		GameObject best = Make("best", 0, 0, gameover);
		best.AddComponent<UILabel>();
		Make("goPlay", -100, -100, gameover).AddComponent<play>();
		Make("goReplay", 0, -100, gameover).AddComponent<replayScript>();
		Make("goMenu", 100, -100, gameover).AddComponent<MenuScript>();

		AudioClip fireSound = Art<AudioClip>("fire");
		// One explosion prefab serves both field names that refer to it.
		GameObject explosion = Prefab("Explosion");
		Dictionary<string, object> refs = new Dictionary<string, object> {
			["R_scoreTexture"] = scoreicon, ["R_scoreLabel"] = score, ["scoring"] = score,
			["R_healthbar"] = healthbar, ["healthbar"] = healthbar, ["R_dragon"] = icon, ["R_dragonLabel"] = kills, ["D_killed"] = kills,
			["R_dragonX"] = x, ["totalScaore"] = total, ["highScoreL"] = best, ["gameover"] = gameover, ["heli"] = heli, ["tap"] = tap,
			["pause1"] = pause, ["replay1"] = replay, ["resume1"] = resume, ["menu1"] = menu, ["sprite1"] = sprite1, ["sprite2"] = sprite2,
			["fire1"] = fire, ["largeExplosion"] = Prefab("LargeExplosion"), ["smallExplosion"] = Prefab("SmallExplosion"),
			["explosionPrefab"] = explosion, ["explosion"] = explosion, ["shotPrefab"] = rocket,
			["fireSound"] = fireSound, ["fire"] = fireSound, ["dragonFireSound"] = Art<AudioClip>("dragonFire"),
			["dragonDestroySound"] = Art<AudioClip>("dragonDestroy"), ["destroyHelicopterSound"] = Art<AudioClip>("heliDestroy"),
		};
		// Fields a to j get health[0] to health[9], from "health10" down to "health1".
		for (int i = 0; i < 10; i++)
			refs[((char)('a' + i)).ToString()] = health[i];
		Wire(refs);
	}

	static void FadeTest()
	{
		// Test is given the scene name "menu", which LoadLevel(string) turns into scene 0.
		Make("test").AddComponent<Test>().scene = "menu";
	}
}
