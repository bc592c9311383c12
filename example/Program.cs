// Console start: does the engine's part. It loads scene 0, then reads one command a line until the
// input ends or the game quits; what the stand-ins and scripts print shows as it happens.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// One frame is 1/60 s, so wait turns seconds into frames with it: wait 0.3 gives 0.3 / (1/60)
	/// = 18 frames.
	/// </summary>
	const float frame = 1 / 60f;

	public static void Main()
	{
		Scenes.Register();
		Run("load 0");
		string line;
		// The loop ends when a script's Application.Quit sets quitting, or when ReadLine returns
		// null at the end of the input.
		while (!Application.quitting && (line = Console.ReadLine()) != null)
			Run(line);
	}

	public static void Run(string line)
	{
		// Runs of spaces give no empty words, and a blank line gives an empty array, which Do
		// ignores.
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try {
			Do(w);
		} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) {
			Console.WriteLine("bad command: " + line);
		}
		// This runs after every command, even a failed one or one that ran no frame such as click
		// or load. That way destroys, a pending scene swap and Start for newly shown scripts take
		// effect before the next command.
		Engine.Settle();
	}

	static void Do(string[] w)
	{
		if (w.Length == 0)
			return;
		switch (w[0]) {
		case "click":
			Find(w[1])?.SendMessage("OnClick");
			break;
		case "key":
			if (!Enum.TryParse(w[1], out KeyCode key)) {
				Console.WriteLine("unknown key " + w[1]);
				return;
			}
			// Frames clears down after the first frame and held only after the last. So key
			// UpArrow 3 answers GetKeyDown in frame 1 only, and GetKey in frames 1 to 3.
			Input.down.Add(key);
			Input.held.Add(key);
			Frames(w.Length > 2 ? int.Parse(w[2]) : 1);
			Input.held.Clear();
			break;
		case "touch":
			Input.touches.Add(new Touch { position = new Vector2(float.Parse(w[1]), float.Parse(w[2])) });
			Frames(w.Length > 3 ? int.Parse(w[3]) : 1);
			Input.touches.Clear();
			break;
		case "hit":
		case "stay":
			Contact(Find(w[1]), Find(w[2]), w[0] == "hit" ? "OnCollisionEnter" : "OnCollisionStay");
			break;
		case "particle":
			GameObject target = Find(w[1]), from = Find(w[2]);
			if (target != null && from != null)
				target.SendMessage("OnParticleCollision", from);
			break;
		case "gui":
			// Engine.Frame clears the click after OnGUI, so it lasts one frame.
			GUI.click = new Vector2(float.Parse(w[1]), float.Parse(w[2]));
			Frames(1);
			break;
		case "wait":
			// The count is rounded: wait 0.02 gives 1.2, which is 1 frame, and wait 1.05 gives 63
			// frames.
			Frames((int)Math.Round(float.Parse(w[1]) / frame));
			break;
		case "load":
			// LoadLevel only marks the level as pending; Settle at the end of Run swaps the scene.
			Application.LoadLevel(int.Parse(w[1]));
			break;
		case "show":
			foreach (GameObject o in Engine.objects.Where(o => o.activeInHierarchy)) {
				UILabel label = o.GetComponent<UILabel>();
				UITexture texture = o.GetComponent<UITexture>();
				Console.WriteLine(o.name + " " + o.transform.position + (label != null ? " \"" + label.text + "\"" : "") + (texture != null ? " " + texture.mainTexture?.name : ""));
			}
			Console.WriteLine("level " + Application.loadedLevel + ", time scale " + Time.timeScale);
			break;
		default:
			Console.WriteLine("unknown command " + w[0]);
			break;
		}
	}

	static GameObject Find(string name)
	{
		// Hidden objects are not found, so a click on one prints this message and sends nothing.
		GameObject o = GameObject.Find(name);
		if (o == null)
			Console.WriteLine("no active object " + name);
		return o;
	}

	// GetKeyDown holds in the first frame only.
	static void Frames(int n)
	{
		for (int i = 0; i < n; i++) {
			Engine.Frame(frame);
			Input.down.Clear();
		}
	}

	// Both objects get the message, each with the other and a contact point between them.
	static void Contact(GameObject a, GameObject b, string message)
	{
		if (a == null || b == null)
			return;
		// The normal points from b to a: with a at (0,100,0) and b at (0,0,0), length is 100,
		// normal (0,1,0) and point (0,50,0), and b gets (0,-1,0). Objects at the same spot get up.
		Vector3 pa = a.transform.position, pb = b.transform.position, d = pa - pb;
		float length = (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		Vector3 point = (pa + pb) * 0.5f, normal = length > 0 ? d * (1 / length) : Vector3.up;
		a.SendMessage(message, new Collision { gameObject = b, contacts = new[] { new ContactPoint { point = point, normal = normal } } });
		b.SendMessage(message, new Collision { gameObject = a, contacts = new[] { new ContactPoint { point = point, normal = normal * -1 } } });
	}
}
