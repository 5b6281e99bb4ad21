// Stand-in for Unity: the engine services that the scripts call (Debug, Application, PlayerPrefs,
// Screen, Input, Camera, SceneManager), written plainly; not Unity itself.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using StandIn;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) { Host.DebugOut.WriteLine(message); }
	}

	public static class Application
	{
		public static void Quit() { Host.Quitting = true; Host.Report("quit"); }
		// Only reports the address: nothing is opened here.
		public static void OpenURL(string url) { Host.Report("open " + url); }
	}

	// Kept in a file of key=value lines, so that values last from one run to the next.
	public static class PlayerPrefs
	{
		static Dictionary<string, int> values;
		static string loadedFrom;

		static Dictionary<string, int> Values()
		{
			if (values == null || loadedFrom != Host.PrefsPath)
			{
				loadedFrom = Host.PrefsPath;
				values = File.Exists(loadedFrom)
					? File.ReadAllLines(loadedFrom).Select(line => line.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
					: new Dictionary<string, int>();
			}
			return values;
		}

		public static int GetInt(string key) { return Values().TryGetValue(key, out int value) ? value : 0; }
		public static void SetInt(string key, int value)
		{
			Values()[key] = value;
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(loadedFrom)));
			File.WriteAllLines(loadedFrom, values.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Screen
	{
		public static int width { get { return 1920; } }
		public static int height { get { return 1080; } }
	}

	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }
	}

	// An orthographic camera at (0, 0, -10) that shows 10 units from bottom to top.
	public sealed class Camera : Behaviour
	{
		const float Size = 5f, Z = -10f;
		public static Camera main { get; } = new Camera();

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float unit = 2f * Size / Screen.height;
			return new Vector3((p.x - Screen.width / 2f) * unit, (p.y - Screen.height / 2f) * unit, Z + p.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			float unit = 2f * Size / Screen.height;
			return new Vector3(p.x / unit + Screen.width / 2f, p.y / unit + Screen.height / 2f, p.z - Z);
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName) { Host.LoadScene(sceneName); }
	}
}
