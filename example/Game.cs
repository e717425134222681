// The start: does the Unity player's and the scenes' part. It keeps the Brain, builds each level's
// objects, runs frames, takes typed commands and prints the screen (see README.md).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

public static class Game
{
	/// <summary>
	/// Runs one command per input line until end of input or "quit", or until a screen's last event
	/// line is a lone "quit", which Application.Quit reports.
	/// </summary>
	static void Main(string[] args)
	{
		Start(args.Length > 0 ? int.Parse(args[0]) : 0);
		Console.Write(Print());
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			string screen = Run(line);
			Console.Write(screen);
			if (screen.EndsWith("\n  quit\n"))
				break;
		}
	}

	/// <summary>
	/// Order matters: Reset clears the last run, the builder must be set before Load calls it, and
	/// the Brain is made and woken outside any level. The closing frame runs Start and OnGUI, so
	/// the first screen has controls.
	/// </summary>
	public static void Start(int level)
	{
		Player.Reset();
		Player.Builder = Build;
		Add<BrainScript>("Brain");
		Player.AwakeNew();
		Player.Load(level);
		Player.Frame();
	}

	// One command, then one frame and its screen. A frame that loads a level shows what it drew,
	// then one more frame draws the new level.
	public static string Run(string line)
	{
		// Empty entries are dropped, so a blank line falls to the unknown case; a missing argument
		// or an unknown name throws out of Run.
		string[] a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (a.FirstOrDefault())
		{
			// Taken by the next frame's OnGUI, then cleared by Frame either way.
			case "tap": Player.Tap = new Vector2(F(a[1]), F(a[2])); break;
			case "key": Player.Keys.Add(a[1]); break;
			case "enter": Player.Enter(GameObject.Find(a[1]), GameObject.Find(a[2]).GetComponent<Collider>()); break;
			case "wait":
				// Starting at 1 leaves one frame to the code below, so wait 0.1 runs 4 frames here
				// plus 1, and wait 0 only that one.
				for (int i = 1; i < Math.Round(F(a[1]) / Player.Step); i++)
					Player.Frame();
				break;
			case "pref": PlayerPrefs.SetInt(a[1], int.Parse(a[2])); break;
			case "move": GameObject.Find(a[1]).transform.position = new Vector3(F(a[2]), F(a[3]), F(a[4])); break;
			// Only marks the load; the frame below performs it.
			case "level": Application.LoadLevel(int.Parse(a[1])); break;
			default: Player.Report("unknown command: " + line); return Print();
		}
		// Read first, because a frame ending in a load changes Player.Level.
		int level = Player.Level;
		if (!Player.Frame())
			return Print();
		// Controls is read before the next frame, whose OnGUI replaces Drawn with the new level's
		// controls.
		string loading = $"== level {level}, loading\n" + Controls();
		Player.Frame();
		return loading + Print();
	}

	/// <summary>
	/// Invariant culture, so "0.5" parses the same under any locale.
	/// </summary>
	static float F(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	public static BrainScript Brain => (BrainScript)UnityEngine.Object.FindObjectOfType(typeof(BrainScript));

	public static string Print()
	{
		StringBuilder s = new StringBuilder($"== level {Player.Level}\n" + Controls());
		foreach (GUIText t in Player.Scene.Select(g => g.GetComponent<GUIText>()).Where(t => t))
			s.Append($"GUIText {t.gameObject.name}: \"{t.text}\" {(t.enabled ? "shown" : "hidden")}\n");
		s.Append($"Brain: selectedPlayerCar {Brain.selectedPlayerCar}, selectedrace {Brain.selectedrace}, MoneyCount {Brain.MoneyCount}\n");
		s.Append($"volume {AudioListener.volume:0.00}, quality {QualitySettings.currentLevel}\nobjects:\n");
		foreach (GameObject g in Player.Scene)
		{
			Rigidbody body = g.GetComponent<Rigidbody>();
			s.Append($"  {g.name} [{g.tag}] {g.transform.position}{(body ? $" force {body.force} torque {body.torque}" : "")}\n");
		}
		s.Append("events:\n");
		// Repeats collapse in first-report order: three identical errors print once with "(x3)".
		foreach (var e in Player.Events.GroupBy(e => e))
			s.Append($"  {e.Key}{(e.Count() > 1 ? $" (x{e.Count()})" : "")}\n");
		// So each screen shows only events since the previous one.
		Player.Events.Clear();
		return s.ToString();
	}

	static string Controls() => string.Concat(Player.Drawn.Select(c => $"{c.Kind} {c.Style} {c.Rect} \"{c.Text}\"\n"));

	// The scenes: what each level's scripts look up, by the names and tags they spell.
	static void Build(int level)
	{
		// Any number not listed, such as 5 or 11, builds the race scene.
		switch (level)
		{
			case 0:
				Add<start>("Title");
				Add<dontDestroy>("Music");
				break;
			case 1: Add<MainMenu2>(); break;
			case 2: Add<MainMenu>(); break;
			case 3: Add<CarSelection>(); break;
			case 4: Add<MapChanger>(); break;
			case 10: Add<ComingSoonMenu>(); break;
			case 15:
				carlist2 list = Add<carlist2>();
				// Prefabs are outside the scene: Find misses them and they get no messages until
				// copied by Instantiate.
				list.CAR1 = Prefab("Car1", "player1").transform;
				list.CAR2 = Prefab("Car2", "player2").transform;
				new GameObject("Preview") { tag = "player" };
				break;
			case 16: Add<Freeride>(); break;
			case 17:
				ChoiceScript choice = Add<ChoiceScript>();
				choice.Persons = Enumerable.Range(0, 16).Select(i => Prefab("Person" + i, "Untagged")).ToArray();
				break;
			case 18:
				Add<multiscr>();
				foreach (string pad in new[] { "crash", "kik", "snare", "ride", "toml", "tomm", "tomb", "hat" })
					new GameObject(pad).AddComponent<GUITexture>();
				break;
			default: Race(); break;
		}
	}

	static void Race()
	{
		RacingTrack track = Add<RacingTrack>();
		track.CarPrefab1 = Prefab("Car1", "PlayerCar").transform;
		track.CarPrefab2 = Prefab("Car2", "PlayerCar").transform;
		track.CarPrefab3 = Prefab("Car3", "PlayerCar").transform;
		track.xpos1 = 10;
		track.ypos1 = 1;
		track.zpos1 = 20;
		GameObject finish = Trigger("Finish");
		Add<finishtrigP>(finish);
		Add<finishtrigAI>(finish);
		Box("finisher", new Vector3(10, 1, 20), Vector3.one);
		Box("timeplus", new Vector3(10, 1, 40), Vector3.one);
		// The kerb spans x 0.5 to 1.5 with its top at y 0.1, a step above the ground's top at 0,
		// under the right wheel only.
		Box("Ground", new Vector3(0, -0.5f, 0), new Vector3(100, 1, 100));
		Box("Kerb", new Vector3(1, 0.05f, 0), new Vector3(1, 0.1f, 1));
		GameObject ai = Box("AItrig", new Vector3(0, 1, 0), Vector3.one);
		ai.tag = "AI";
		ai.AddComponent<Rigidbody>();
		Antiroll_Bar bar = Add<Antiroll_Bar>(ai);
		bar.WheelL = Wheel("ColliderL", -1);
		bar.WheelR = Wheel("ColliderR", 1);
		GameObject skid = Prefab("Skid", "Untagged");
		WheelAlignScript left = Add<WheelAlignScript>("WheelL");
		left.CorrespondingCollider = bar.WheelL;
		left.SlipPrefab = skid;
		WheelAlignment_Script right = Add<WheelAlignment_Script>("WheelR");
		right.CorrespondingCollider = bar.WheelR;
		right.SlipPrefab = skid;
		Add<mission>();
		timerjk timer = Add<timerjk>();
		timer.guiCountDown = timer.gameObject.AddComponent<GUIText>();
		timer.countMax = 3;
		Add<count>();
		Add<GAZ>().gameObject.AddComponent<GUITexture>();
		Add<Breake>().gameObject.AddComponent<GUITexture>();
		GameObject bonus = Trigger("TimeBonusTrigger");
		Add<TimeBonusTrigger>(bonus);
		Add<batIN>(bonus);
		Add<roofdetect>(Trigger("roofdetect"));
		Add<starttrig>(Trigger("starttrig"));
		Add<stars>();
		Add<m>();
		new GameObject("Controls") { tag = "gameBike working" };
	}

	static WheelCollider Wheel(string name, float side)
	{
		// At y 0.5 the downward ray reaches 0.7, so the left wheel finds ground 0.5 below and the
		// right one the kerb 0.4 below.
		WheelCollider wheel = new GameObject(name).AddComponent<WheelCollider>();
		wheel.transform.position = new Vector3(side, 0.5f, 0);
		wheel.radius = 0.4f;
		wheel.suspensionDistance = 0.3f;
		wheel.steerAngle = 10;
		wheel.rpm = 100;
		return wheel;
	}

	static GameObject Box(string name, Vector3 position, Vector3 size)
	{
		GameObject box = new GameObject(name);
		box.AddComponent<Collider>();
		box.transform.position = position;
		box.transform.localScale = size;
		return box;
	}

	static GameObject Trigger(string name)
	{
		GameObject trigger = Box(name, Vector3.zero, Vector3.one);
		// Raycasts skip triggers, so these never ground a wheel; the enter command fires them.
		trigger.GetComponent<Collider>().isTrigger = true;
		return trigger;
	}

	static GameObject Prefab(string name, string tag)
	{
		// Set after the object leaves the scene, and carried by Instantiate's copies.
		GameObject prefab = Player.Prefab(name);
		prefab.tag = tag;
		return prefab;
	}

	/// <summary>
	/// Unnamed, the object takes the type's name: Add&lt;MainMenu&gt;() makes "MainMenu".
	/// </summary>
	static T Add<T>(string name = null) where T : MonoBehaviour, new() => Add<T>(new GameObject(name ?? typeof(T).Name));

	// The script with its inspector's blank styles, each named after its field (missing art).
	static T Add<T>(GameObject g) where T : MonoBehaviour, new()
	{
		T script = g.AddComponent<T>();
		// Every public GUIStyle field gets a style named after it, so field style1 draws controls
		// with Style "style1", which tests tap by.
		foreach (FieldInfo f in typeof(T).GetFields().Where(f => f.FieldType == typeof(GUIStyle)))
			f.SetValue(script, new GUIStyle { name = f.Name });
		return script;
	}
}
