// Plays the engine's part: registers the scenes, loads TitlePage (or the scene named as the
// argument) and reads one command a line from standard input until its end or Application.Quit:
// click, press, release, hover, leave NAME; drag NAME TARGET; wait SECONDS; show.
// It prints what the stand-in reports, a run of the same line folded into one with a count.
using System;
using System.Globalization;
using StandIn;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
	static string last;
	static int count;

	static void Print(string line)
	{
		if (line == last) { count++; return; }
		Flush();
		last = line;
		count = 1;
	}

	static void Flush()
	{
		if (last != null) Console.WriteLine(count > 1 ? last + " (x" + count + ")" : last);
		last = null;
	}

	public static void Main(string[] args)
	{
		Scenes.Register();
		Host.Listener = Print;
		SceneManager.LoadScene(args.Length > 0 ? args[0] : "TitlePage");
		Host.Step();
		string line;
		while (!Host.Quitting && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			Run(words);
			Flush();
		}
		Flush();
	}

	static void Run(string[] words)
	{
		switch (words[0])
		{
			case "wait":
				if (words.Length > 1 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds)) Host.Wait(seconds);
				else Console.WriteLine("wait needs SECONDS");
				return;
			case "show":
				Flush();
				foreach (GameObject go in Host.Live()) Console.WriteLine(Describe(go));
				return;
			case "click": case "press": case "release": case "hover": case "leave": case "drag":
				break;
			default:
				Console.WriteLine("unknown command: " + words[0]);
				return;
		}
		GameObject target = Named(words, 1);
		if (target == null) return;
		if (words[0] == "drag")
		{
			GameObject onto = Named(words, 2);
			if (onto != null) Host.Drag(target, onto);
			return;
		}
		if (words[0] == "click") Host.Click(target);
		if (words[0] == "press") Host.Press(target);
		if (words[0] == "release") Host.Release(target);
		if (words[0] == "hover") Host.Hover(target);
		if (words[0] == "leave") Host.Leave(target);
		Host.Step();
	}

	static GameObject Named(string[] words, int index)
	{
		GameObject go = words.Length > index ? Host.Find(words[index]) : null;
		if (go == null) Console.WriteLine("no object " + (words.Length > index ? words[index] : "named"));
		return go;
	}

	static string Describe(GameObject go)
	{
		string path = go.name;
		for (Transform t = go.transform.parent; t != null; t = t.parent) path = t.name + "/" + path;
		SpriteRenderer sr = go.GetComponent<SpriteRenderer>();
		Image image = go.GetComponent<Image>();
		Text text = go.GetComponent<Text>();
		Sprite sprite = sr != null ? sr.sprite : image != null ? image.sprite : null;
		float alpha = sr != null ? sr.color.a : image != null ? image.color.a : 1f;
		return path + " " + go.transform.position + (go.activeInHierarchy ? " active" : " inactive")
			+ (sr != null ? (sr.enabled ? " shown" : " hidden") : "")
			+ (alpha < 1f ? " alpha=" + alpha.ToString(CultureInfo.InvariantCulture) : "")
			+ (sprite != null ? " sprite=" + sprite.name : "")
			+ (text != null ? " text=\"" + text.text + "\"" : "");
	}
}
