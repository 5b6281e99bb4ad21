using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using StandIn;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty stand-in with its own PlayerPrefs file, and fails on any
// exception that a script threw.
public abstract class Play : IDisposable
{
	protected readonly List<string> seen = new List<string>();
	readonly string prefs = Path.Combine(Path.GetTempPath(), "counting-game-tests", Guid.NewGuid() + ".txt");

	protected Play()
	{
		Host.Reset();
		Host.PrefsPath = prefs;
		Host.DebugOut = TextWriter.Null;
		Host.Listener = seen.Add;
		Scenes.Register();
	}

	// Loads a scene as the example does, and runs its first frame.
	protected static void Load(string scene)
	{
		SceneManager.LoadScene(scene);
		Host.Step();
	}

	protected static int Count(string name) { return Host.Live().Count(go => go.name == name); }

	protected static GameObject Find(string path)
	{
		GameObject go = Host.Find(path);
		Assert.True(go != null, "no object " + path);
		return go;
	}

	public void Dispose()
	{
		foreach (string file in new[] { prefs, prefs + ".next" })
			if (File.Exists(file)) File.Delete(file);
		Assert.Empty(Host.Errors);
		Host.Reset();
	}
}
