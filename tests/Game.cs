using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine and the game keep their state in statics, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Loads the example's scenes as the game does, and reads what the player sees.
public static class Game
{
	public static readonly List<string> events = new List<string> ();

	// A fresh start: the engine cleared and the game's statics back to their first values.
	public static void Load (int scene, int locker = 0)
	{
		Engine.Reset ();
		foreach (System.Type t in typeof (gui).Assembly.GetTypes ())
			foreach (FieldInfo f in t.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (f.FieldType.IsValueType && !f.IsLiteral && !f.IsInitOnly)
					f.SetValue (null, System.Activator.CreateInstance (f.FieldType));
		UnityEngine.Random.source = new System.Random (7);
		Scenes.Register ();
		events.Clear ();
		Engine.output = events.Add;
		if (locker > 0) PlayerPrefs.SetInt ("level_locker", locker);
		// The menu sets the level before it loads one.
		game_control.level = scene;
		Engine.Load (scene);
	}
	public static void Menu (int locker = 0) { Load (0, locker); Engine.Frames (330); }
	// The briefing, then the start button.
	public static void Start (int level = 1) { Load (level); Engine.Frames (201); Engine.Tap (640, 550); }
	// Tilted up until the guns are on and the enemies are out.
	public static void Airborne (int level = 1) { Start (level); Input.acceleration = new Vector3 (0, -1, 0); Engine.Frames (220); }

	public static bool Drawn (string what) { return Engine.draws.Any (d => d.EndsWith (" " + what)); }
	// A draw of this name at about this x (the lists slide by easing, so they end a fraction off).
	public static bool DrawnAt (float x, string what)
	{
		return Engine.draws.Any (d => d.EndsWith (" " + what) && System.Math.Abs (float.Parse (d.Split (' ') [1].Split (',') [0], System.Globalization.CultureInfo.InvariantCulture) - x) < 1);
	}
	public static GameObject Obj (string name) { return GameObject.Find (name); }
	public static T Get<T> (string name) where T : Component { return (T)Obj (name).GetComponent (typeof (T).Name); }
	public static int Count (string name) { return Engine.Objects ().Count (g => g.name == name); }
	public static void Put (string name, GameObject near, float ahead)
	{
		Obj (name).transform.position = near.transform.position + near.transform.forward * ahead;
	}
}
