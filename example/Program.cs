// The start: loads scene 0 (or the scene named by the argument) and plays it from typed commands,
// printing what a player sees and hears. See README.md for the commands.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	static string last;
	static int repeats;

	// A line repeated frame after frame (a script's Debug.Log) is printed once, with its count.
	static void Print (string line)
	{
		if (line == last) { repeats++; return; }
		if (repeats > 0) Console.WriteLine ("  (x" + (repeats + 1) + ")");
		Console.WriteLine (line);
		last = line;
		repeats = 0;
	}

	static float F (string s) { return float.Parse (s, CultureInfo.InvariantCulture); }

	public static void Main (string[] args)
	{
		Scenes.Register ();
		Engine.output = Print;
		int start = 0;
		if (args.Length > 0 && !int.TryParse (args [0], out start)) start = Array.IndexOf (Engine.scenes, args [0]);
		Engine.Load (start);
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null) {
			string[] w = line.Trim ().Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0) continue;
			last = null;
			try {
				switch (w [0]) {
				case "quit": return;
				case "frames": Engine.Frames (int.Parse (w [1])); break;
				case "tap": Engine.Tap (F (w [1]), F (w [2])); break;
				case "tilt": Input.acceleration = new Vector3 (F (w [1]), F (w [2]), F (w [3])); break;
				case "key": Engine.Key (KeyCode.Escape); break;
				case "screen": Screen_ (); break;
				case "objects": Objects (w.Length > 1 ? w [1] : null); break;
				case "prefs":
					foreach (var p in PlayerPrefs.All ()) Console.WriteLine (p.Key + " = " + p.Value);
					break;
				default: Console.WriteLine ("commands: frames N, tap X Y, tilt X Y Z, key escape, screen, objects [TAG], prefs, quit"); break;
				}
			} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) {
				Console.WriteLine ("bad command: " + line);
			}
			if (repeats > 0) Console.WriteLine ("  (x" + (repeats + 1) + ")");
			repeats = 0;
		}
	}

	static void Screen_ ()
	{
		foreach (string d in Engine.draws) Console.WriteLine (d);
		foreach (GameObject g in Engine.Objects ())
			foreach (Component c in Engine.Components (g)) {
				if (c is GUIText t && t.enabled && t.text != "") Console.WriteLine ("guitext " + g.name + ": " + t.text);
				if (c is GUITexture x && x.enabled) {
					Rect r = x.pixelInset;
					Console.WriteLine ("guitexture " + new Rect (r.x, UnityEngine.Screen.height - r.y - r.height, r.width, r.height) + " " + g.name);
				}
			}
	}

	static void Objects (string tag)
	{
		foreach (GameObject g in Engine.Objects ()) {
			if (tag != null && g.tag != tag) continue;
			string s = g.name + " [" + g.tag + "] " + g.transform.position + ":";
			foreach (Component c in Engine.Components (g)) {
				if (c is Transform) continue;
				s += " " + c.GetType ().Name + (c is Behaviour b && !b.enabled ? "(off)" : "");
				if (c is AudioSource a) s += a.mute ? "(muted)" : a.isPlaying ? "(playing)" : "";
			}
			Console.WriteLine (s);
		}
	}
}
