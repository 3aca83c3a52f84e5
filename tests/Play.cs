// Test helpers: each test loads its scene through the start program's scene table and drives it
// with the start program's own commands.
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public abstract class Play : System.IDisposable
{
	protected static readonly string prefs = Path.Combine (Path.GetTempPath (), "runner-tests-" + System.Environment.ProcessId + ".txt");

	protected Play ()
	{
		File.Delete (prefs);
		PlayerPrefs.path = prefs;
		Time.timeScale = 1;
		Input.acceleration = new Vector3 ();
		Engine.running = true;
		Engine.loader = Game.Build;
	}

	public void Dispose ()
	{
		File.Delete (prefs);
	}

	/// <summary>Starts the program anew on the saved prefs, at the given scene.</summary>
	protected static void Load (string scene)
	{
		PlayerPrefs.path = prefs;
		Engine.Load (scene);
	}

	protected static void Do (params string[] commands)
	{
		foreach (string command in commands)
			Assert.True (Game.Command (command), command);
	}

	protected static GameObject Find (string name)
	{
		return Engine.objects.Find (o => o.name == name);
	}

	protected static T Get<T> (string name) where T : Component
	{
		return Find (name).GetComponent<T> ();
	}

	protected static bool Shown (string name)
	{
		return Find (name).active;
	}

	protected static string Text (string name)
	{
		return Get<UnityEngine.UI.Text> (name).text;
	}

	protected static string Sprite (string button)
	{
		return Get<UnityEngine.UI.Image> (button).overrideSprite.name;
	}

	protected static Vector3 Runner {
		get { return Find ("character").transform.position; }
		set { Find ("character").transform.position = value; }
	}

	protected static void Save (string key, int value)
	{
		PlayerPrefs.SetInt (key, value);
		PlayerPrefs.Save ();
	}
}
