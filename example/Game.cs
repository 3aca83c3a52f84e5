// The start program: it does the host's part that Unity's scene files do, building each scene from
// the objects that the scripts' fields name, and plays it in the stand-in engine from typed commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Game
{
	/// <summary>
	/// Length of each simulated frame in real seconds. Engine.Frame multiplies it by
	/// Time.timeScale, and the wait command turns seconds into frames with it, so "wait 0.5" runs
	/// 15 frames.
	/// </summary>
	public const float step = 1 / 30f;

	/// <summary>Each scene's scripts, in the order they start, each as "script:host host ...".</summary>
	public static readonly Dictionary<string, string[]> scenes = new Dictionary<string, string[]> {
		["SplashScreen"] = new[] { "SplashScreens:manager" },
		["MainMenu"] = new[] { "MainMenuScripts:manager", "DisplayHighScore:manager", "auto1:character", "terrianRepeatformenu:ground1 ground2" },
		["CharacterLockScreen"] = new[] { "CharacterScreenManager:manager" },
		["StartScreen"] = Run ("", "auto"),
		["StartScreen 1"] = Run ("1", "auto2"),
		["StartScreen 2"] = Run ("2", "auto2"),
		["StartScreen 3"] = Run ("3", "auto3"),
	};

	/// <summary>
	/// Builds the start order for one run scene. n is the suffix on that scene's own script classes
	/// ("" for StartScreen), and mover names the runner's script. For n "2" the first entry is
	/// "Tilting2:manager". ScoreScript takes no suffix, so every run scene shares it.
	/// </summary>
	static string[] Run (string n, string mover)
	{
		return new[] { "Tilting" + n + ":manager", "CharacterlockScreen" + n + ":manager", mover + ":character",
			"HudleRepeateScript" + n + ":manager", "CoinGenerator" + n + ":manager",
			"OnColliderEnter" + n + ":car1 car2 car3 car4 car5 car5a berrier1 berrier1a berrier2 berrier3 berrier4",
			"OnColliderforCoins" + n + ":coin1 coin2 coin3 coin4 coin5 coin6 coin7 coin8 coin9 coin10 DiamondCenter Diamondleft Diamondright",
			"terrianRepeat" + n + ":ground1 ground2", "changesky" + n + ":manager", "cameraChangeScript" + n + ":manager",
			"PlayPuase" + n + ":manager", "GameEndScript" + n + ":manager", "ScoreScript:manager" };
	}

	/// <summary>Every object a scene may hold, by the name its fields give it: kind, place, and whether it starts shown.</summary>
	static readonly Dictionary<string, (string kind, float x, float y, float z, bool shown)> things = new Dictionary<string, (string, float, float, float, bool)> {
		// Keys are the names that scripts' public fields use. A field whose name, after aliases,
		// is missing here is left unwired by Build. kind picks the components Make adds, and shown
		// sets the starting active flag.
		["manager"] = ("manager", 0, 0, 0, true), ["character"] = ("runner", 0, 1.06f, -85, true), ["charactergo"] = ("model", 0, 1.06f, -85, true),
		["ground1"] = ("ground", 0, 0, -85, true), ["ground2"] = ("ground", 0, 0, 110, true), ["lgt"] = ("light", 0, 10, 0, true),
		["cam1"] = ("camera", 0, 3, -92, true), ["cam2"] = ("camera", 0, 6, -95, true), ["cam3"] = ("camera", 0, 8, -90, true),
		["ExitconformCanvas"] = ("ui", 0, 0, 0, false), ["MainMenuCanavas"] = ("ui", 0, 0, 0, true), ["CreditsCanavas"] = ("ui", 0, 0, 0, false),
		["scroecanvas"] = ("ui", 0, 0, 0, true), ["swappanel"] = ("ui", 0, 0, 0, false), ["pausescreencanvas"] = ("ui", 0, 0, 0, true),
		["gameendcanvas"] = ("ui", 0, 0, 0, false), ["sorrypanel"] = ("ui", 0, 0, 0, false), ["lockpanel"] = ("ui", 0, 0, 0, false),
		["player1"] = ("ui", 0, 1.06f, -85, true), ["player2"] = ("ui", 0, 1.06f, -85, false),
		["character1"] = ("ui", 0, 0, 0, true), ["character2"] = ("ui", 0, 0, 0, true), ["character3"] = ("ui", 0, 0, 0, true),
		["character4"] = ("ui", 0, 0, 0, true), ["character5"] = ("ui", 0, 0, 0, true),
		["flashingText"] = ("text", 0, 0, 0, true), ["mytext"] = ("text", 0, 0, 0, true), ["mycointext"] = ("text", 0, 0, 0, true),
		["coinuhave"] = ("text", 0, 0, 0, true), ["startcount"] = ("text", 0, 0, 0, true), ["cointext"] = ("text", 0, 0, 0, true),
		["scoretext"] = ("text", 0, 0, 0, true),
		["musicbutton"] = ("button", 0, 0, 0, true), ["playbuybutton"] = ("button", 0, 0, 0, true), ["playpausebutton"] = ("button", 0, 0, 0, true),
		["audiobutton"] = ("button", 0, 0, 0, true), ["button"] = ("button", 0, 0, 0, true),
		["car1"] = ("obstacle", -3.8f, 1, 1000, true), ["car2"] = ("obstacle", 3.8f, 1, 1100, true), ["car3"] = ("obstacle", 0, 1, 1900, true),
		["car4"] = ("obstacle", -3.8f, 1, 2300, true), ["car5"] = ("obstacle", 3.8f, 1, 2500, true), ["car5a"] = ("obstacle", 0, 1, 2700, true),
		["berrier1"] = ("obstacle", -3.8f, 1, 150, true), ["berrier1a"] = ("obstacle", 3.8f, 1, 250, true), ["berrier2"] = ("obstacle", 0, 1, 40, true),
		["berrier3"] = ("obstacle", 0, 1, 1300, true), ["berrier4"] = ("obstacle", 0, 1, 4400, true),
		["coin1"] = ("pickup", 3.7f, 1, -40, true), ["coin2"] = ("pickup", 3.7f, 1, -30, true), ["coin3"] = ("pickup", 3.7f, 1, -20, true),
		["coin4"] = ("pickup", 3.7f, 1, -10, true), ["coin5"] = ("pickup", 3.7f, 1, 0, true), ["coin6"] = ("pickup", -3.7f, 1, -40, true),
		["coin7"] = ("pickup", -3.7f, 1, -30, true), ["coin8"] = ("pickup", -3.7f, 1, -20, true), ["coin9"] = ("pickup", -3.7f, 1, -10, true),
		["coin10"] = ("pickup", -3.7f, 1, 0, true), ["DiamondCenter"] = ("pickup", 0, 1, -60, true), ["Diamondleft"] = ("pickup", -3.7f, 1, -50, true),
		["Diamondright"] = ("pickup", 3.7f, 1, -50, true),
	};

	/// <summary>Field names that two scripts give one object.</summary>
	static readonly Dictionary<string, string> aliases = new Dictionary<string, string> {
		["GameEndCanavas"] = "gameendcanvas", ["scoreandpuaseCanavas"] = "scroecanvas",
	};

	/// <summary>Blank sprites, sounds and materials, named after their field.</summary>
	static readonly Dictionary<string, UnityEngine.Object> assets = new Dictionary<string, UnityEngine.Object> ();

	/// <summary>The scene loader: makes the named scene's objects and scripts and wires the scripts' fields.</summary>
	public static void Build (string scene)
	{
		// made holds only this build's objects, so each name becomes one GameObject per scene
		// load, shared by every field that names it.
		Dictionary<string, GameObject> made = new Dictionary<string, GameObject> ();
		// Creates the named object on first request and returns the same one afterwards. A name
		// missing from things throws KeyNotFoundException, so every host in scenes must be listed
		// there.
		GameObject Make (string name)
		{
			if (!made.ContainsKey (name)) {
				var t = things[name];
				// The GameObject constructor adds itself to Engine.objects, which puts it in the
				// scene being loaded.
				GameObject obj = made[name] = new GameObject (name);
				obj.transform.position = new Vector3 (t.x, t.y, t.z);
				// Inactive objects get no Start or Update from Engine.Frame and take no part in
				// Engine.Touch.
				obj.active = t.shown;
				// Runner and model objects get the three clips that scripts may Play;
				// Animation.Play returns false for any other name.
				if (t.kind == "runner" || t.kind == "model") {
					Animation animation = obj.AddComponent<Animation> ();
					foreach (string clip in new[] { "run", "jump_pose", "EndGameanimation" })
						animation.AddClip (clip);
				}
				// Only the runner's box is solid. Obstacles and pickups are triggers, and
				// Engine.Touch pairs a trigger only with a non-trigger, so pickups never meet
				// obstacles. Boxes are 2x2x2 for obstacles, 1x2x1 for the runner and 1x1x1 for
				// pickups. For example, the runner at x 0 misses a car at x 3.8, because 3.8 * 2 =
				// 7.6 is not below 1 + 2.
				if (t.kind == "runner" || t.kind == "obstacle" || t.kind == "pickup") {
					Collider box = obj.AddComponent<Collider> ();
					box.isTrigger = t.kind != "runner";
					box.size = t.kind == "obstacle" ? new Vector3 (2, 2, 2) : new Vector3 (1, t.kind == "runner" ? 2 : 1, 1);
				}
				if (t.kind == "pickup")
					obj.tag = "Coins";
				if (t.kind == "pickup" || t.kind == "manager")
					obj.AddComponent<AudioSource> ();
				// Text, button, camera and light objects get that single component. Other kinds
				// get null from GetValueOrDefault and so get nothing here.
				Type component = new Dictionary<string, Type> { ["text"] = typeof(Text), ["button"] = typeof(Button), ["camera"] = typeof(Camera), ["light"] = typeof(Light) }.GetValueOrDefault (t.kind);
				if (component != null)
					obj.AddComponent (component);
			}
			return made[name];
		}
		// Each "script:hosts" entry is split at the colon, and one instance of the script is added
		// to each host. The OnColliderEnter entry therefore puts a copy on each of its eleven
		// objects. Scripts join Engine.scripts in this order, which is the order Start and Update
		// run. The type is looked up by name in the assembly that holds auto.
		List<MonoBehaviour> scripts = new List<MonoBehaviour> ();
		foreach (string[] spec in scenes[scene].Select (s => s.Split (':')))
			foreach (string host in spec[1].Split (' '))
				scripts.Add ((MonoBehaviour)Make (host).AddComponent (typeof(auto).Assembly.GetType (spec[0])));
		// Fields are wired only after every script exists. Without that, a field typed as a script
		// class would get null from GetComponent when its script is added by a later entry.
		foreach (MonoBehaviour script in scripts)
			foreach (FieldInfo field in script.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance)) {
				// An alias maps a differently spelled field name to one object. For example,
				// GameEndCanavas resolves to gameendcanvas, so both scripts' fields hold the same
				// canvas.
				string name = aliases.GetValueOrDefault (field.Name, field.Name);
				// GameObject fields get the object itself. Component fields get the object's first
				// component of the field's type, which is null when it has none, as for a Text
				// field naming a ui object.
				if (field.FieldType == typeof(GameObject) && things.ContainsKey (name))
					field.SetValue (script, Make (name));
				else if (typeof(Component).IsAssignableFrom (field.FieldType) && things.ContainsKey (name))
					field.SetValue (script, Make (name).GetComponent (field.FieldType));
				else if (field.FieldType == typeof(Sprite) || field.FieldType == typeof(AudioClip) || field.FieldType == typeof(Material)) {
					if (!assets.ContainsKey (name)) {
						assets[name] = (UnityEngine.Object)Activator.CreateInstance (field.FieldType);
						assets[name].name = name;
					}
					field.SetValue (script, assets[name]);
				}
			}
	}

	/// <summary>
	/// Runs up to count frames and stops early once Application.Quit clears Engine.running. input
	/// receives the frame index and sets that frame's input. Keys and touches are cleared after
	/// every frame so each lasts exactly one; acceleration is not cleared.
	/// </summary>
	static void Frames (int count, Action<int> input = null)
	{
		for (int i = 0; i < count && Engine.running; i++) {
			input?.Invoke (i);
			Engine.Frame (step);
			Input.keys.Clear ();
			Input.touches.Clear ();
		}
	}

	/// <summary>Carries out one typed command; false when it is not one.</summary>
	public static bool Command (string line)
	{
		// Only the first space splits, so the argument may itself contain spaces. An empty command
		// word matches no case and gives false.
		string[] words = line.Trim ().Split (' ', 2);
		string arg = words.Length > 1 ? words[1].Trim () : "";
		switch (words[0]) {
		case "wait":
			if (!float.TryParse (arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
				return false;
			// For example, wait 0.1 is 0.1 / (1/30) = 3 frames. Anything under half a frame rounds
			// to 0 and runs none.
			Frames ((int)Math.Round (seconds / step));
			return true;
		case "tilt":
			if (!float.TryParse (arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float x))
				return false;
			// The tilt persists after this frame because Frames does not clear acceleration, so
			// one tilt keeps acting until the next.
			Input.acceleration = new Vector3 (x, 0, 0);
			Frames (1);
			return true;
		case "key":
			// Only names in the KeyCode enum parse, and the key is held for a single frame.
			if (!Enum.TryParse (arg, out KeyCode key))
				return false;
			Frames (1, i => Input.keys.Add (key));
			return true;
		case "click":
			// "click Script.Method" takes the first object, in creation order, that carries that
			// script. It calls the script's public parameterless method through Engine.events, so
			// the call runs in the next frame after any pending Start calls and before Update. An
			// unknown type, a missing object or method, or a missing ".Method" returns false
			// without running a frame.
			string[] target = arg.Split ('.');
			Type type = typeof(auto).Assembly.GetType (target[0]);
			Component script = type == null ? null : Engine.objects.Select (o => o.GetComponent (type)).FirstOrDefault (c => c != null);
			MethodInfo method = script?.GetType ().GetMethod (target.Length > 1 ? target[1] : "", Type.EmptyTypes);
			if (method == null || !method.IsPublic)
				return false;
			// DoNotWrapExceptions lets an exception thrown by the handler surface as itself rather
			// than as a TargetInvocationException.
			Engine.events = () => method.Invoke (script, BindingFlags.DoNotWrapExceptions, null, null, null);
			Frames (1);
			return true;
		case "swipe":
			// A swipe is three frames of one touch: Began at (200, 200), then Moved and Ended 100
			// units off in the chosen direction. For example, left ends at (100, 200). Frames
			// passes i from 0 to 2, matching the three phases.
			int[] way = new Dictionary<string, int[]> { ["left"] = new[] { -100, 0 }, ["right"] = new[] { 100, 0 }, ["up"] = new[] { 0, 100 }, ["down"] = new[] { 0, -100 } }.GetValueOrDefault (arg);
			if (way == null)
				return false;
			TouchPhase[] phases = { TouchPhase.Began, TouchPhase.Moved, TouchPhase.Ended };
			Frames (3, i => Input.touches.Add (new Touch { phase = phases[i], position = i == 0 ? new Vector2 (200, 200) : new Vector2 (200 + way[0], 200 + way[1]) }));
			return true;
		}
		return false;
	}

	/// <summary>What the player would see: the scene, runner, texts, canvases, buttons, cameras, sounds and saved prefs.</summary>
	public static string Show ()
	{
		IEnumerable<GameObject> shown = Engine.objects.Where (o => o.active);
		// Lists active objects of one kind in creation order. It reads things[o.name], so every
		// object in Engine.objects must be named after a key in things.
		string Names (string kind) => string.Join (" ", shown.Where (o => things[o.name].kind == kind).Select (o => o.name));
		GameObject runner = Engine.objects.Find (o => o.name == "character"), light = Engine.objects.Find (o => o.name == "lgt");
		// The texts line includes inactive texts, marked (hidden). The runner and sky lines are
		// empty when that object is absent, and the filter below drops those empty lines and any
		// list line left as a bare "label: ".
		string[] lines = {
			"scene: " + Application.loadedLevelName,
			runner == null ? "" : "runner: " + runner.transform.position + " " + runner.animation.playing,
			"texts: " + string.Join (" ", Engine.objects.Where (o => o.GetComponent<Text> () != null).Select (o => o.name + "=\"" + o.GetComponent<Text> ().text + "\"" + (o.active ? "" : "(hidden)"))),
			"shown: " + Names ("ui"),
			"buttons: " + string.Join (" ", Engine.objects.Where (o => o.GetComponent<Button> () != null).Select (o => o.name + "=" + (o.GetComponent<Image> ()?.overrideSprite?.name ?? "-"))),
			"cameras on: " + string.Join (" ", Engine.objects.Where (o => o.GetComponent<Camera> ()?.enabled == true).Select (o => o.name)),
			"time scale: " + Time.timeScale.ToString (CultureInfo.InvariantCulture),
			light == null ? "" : "sky: " + RenderSettings.skybox?.name + ", light " + light.GetComponent<Light> ().intensity.ToString (CultureInfo.InvariantCulture),
			"sounds: " + string.Join (" ", Engine.objects.Where (o => o.GetComponent<AudioSource> ()?.playing != null).Select (o => o.name + "=" + o.GetComponent<AudioSource> ().playing.name)),
			"obstacles shown: " + Names ("obstacle"),
			"pickups shown: " + Names ("pickup"),
			"prefs: " + string.Join (" ", PlayerPrefs.all.Select (p => p.Key + "=" + p.Value)),
		};
		return string.Join ("\n", lines.Where (l => l != "" && !l.EndsWith (": ")));
	}

	public static void Main (string[] args)
	{
		// The loader must be set before the first Load, because Engine.Load calls it directly, and
		// every later LoadLevel reuses it. Arguments are joined with spaces so a name like
		// StartScreen 1 can be passed unquoted.
		Engine.loader = Build;
		Engine.Load (args.Length > 0 ? string.Join (" ", args) : "SplashScreen");
		Console.WriteLine (Show ());
		string line;
		// Stops at end of input or once a command quits. Blank lines are skipped without an echo,
		// and an unrecognised command prints the usage line instead of the state.
		while (Engine.running && (line = Console.ReadLine ()) != null) {
			if (line.Trim () == "")
				continue;
			Console.WriteLine ("> " + line);
			Console.WriteLine (Command (line) ? Show () : "commands: wait S | click Script.Method | key Escape | swipe left|right|up|down | tilt X");
		}
	}
}
