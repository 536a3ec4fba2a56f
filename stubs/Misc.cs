// Stand-in for the rest of Unity that src/ calls (own code): time, screen, input, immediate-mode GUI that
// records its draws and takes taps, audio that prints what plays, PlayerPrefs in memory, Application,
// Debug, and the small components (Camera, GUIText, GUITexture, ParticleEmitter, TrailRenderer).
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>
		/// This is a settable field fixed at 0.02 seconds, where Unity's deltaTime is read-only and
		/// measured each frame.
		/// </summary>
		public static float deltaTime = 0.02f;
		public static float timeScale = 1;
	}

	public enum ScreenOrientation { LandscapeLeft = 3, Landscape = 3 }
	public static class SleepTimeout { public const int NeverSleep = -1; }
	public static class Screen
	{
		/// <summary>
		/// This is fixed at 1280 by 800 here, where Unity reports the real screen or window size.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 800; } }
		public static ScreenOrientation orientation;
		public static int sleepTimeout;
	}

	public enum KeyCode { None, Escape }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}
	public static class Input
	{
		public static Vector3 acceleration;
		internal static Vector3 tap;
		internal static bool tapped, tap_used;
		internal static KeyCode down, up;
		/// <summary>
		/// There is at most one touch, and only while a tap is pending. GetTouch ignores its index
		/// and always reports Began, so no Moved or Ended phase is ever seen, unlike Unity.
		/// </summary>
		public static int touchCount { get { return tapped ? 1 : 0; } }
		// Touch positions count from the bottom-left, as in Unity.
		public static Touch GetTouch (int index) { return new Touch { position = new Vector2 (tap.x, Screen.height - tap.y), phase = TouchPhase.Began }; }
		public static bool GetKeyDown (KeyCode key) { return key == down; }
		public static bool GetKeyUp (KeyCode key) { return key == up; }
		internal static void Next () { tapped = tap_used = false; down = up = KeyCode.None; }
	}

	public class GUIStyleState
	{
		public Color textColor;
		public Texture2D background;
	}
	public class GUIStyle
	{
		public string name = "";
		public GUIStyleState normal = new GUIStyleState (), active = new GUIStyleState (), focused = new GUIStyleState ();
	}
	public class GUISkin
	{
		public GUIStyle[] customStyles = new GUIStyle[0];
	}
	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static GUISkin skin;

		static Rect Map (Rect r)
		{
			Vector3 a = matrix.MultiplyPoint3x4 (new Vector3 (r.x, r.y, 0)), b = matrix.MultiplyPoint3x4 (new Vector3 (r.x + r.width, r.y + r.height, 0));
			return new Rect (a.x, a.y, b.x - a.x, b.y - a.y);
		}
		static void Record (string kind, Rect r, string what) { Engine.draws.Add (kind + " " + Map (r) + " " + what); }

		// True in the frame of a tap inside the rect; the first button to take the tap uses it up.
		public static bool Button (Rect position, string text) { return Button (position, text, null); }
		public static bool Button (Rect position, string text, GUIStyle style)
		{
			string look = style == null ? "" : style.name + (style.normal.background == null ? "" : " [" + style.normal.background.name + "]");
			Record ("button", position, string.IsNullOrEmpty (text) ? look : text);
			if (!Input.tapped || Input.tap_used || !Map (position).Contains (Input.tap)) return false;
			Input.tap_used = true;
			return true;
		}
		public static void Label (Rect position, string text) { Record ("label", position, text); }
		public static void Label (Rect position, string text, GUIStyle style) { Record ("label", position, text); }
		public static void DrawTexture (Rect position, Texture image) { Record ("texture", position, image == null ? "" : image.name); }
	}

	public static class Gizmos
	{
		public static List<string> icons = new List<string> ();
		public static void DrawIcon (Vector3 center, string name, bool allowScaling) { icons.Add (name + " " + center); }
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, object> prefs = new Dictionary<string, object> ();
		public static int GetInt (string key) { return prefs.TryGetValue (key, out object v) && v is int i ? i : 0; }
		public static void SetInt (string key, int value) { prefs [key] = value; }
		public static string GetString (string key) { return prefs.TryGetValue (key, out object v) && v is string s ? s : ""; }
		public static void SetString (string key, string value) { prefs [key] = value; }
		public static IEnumerable<KeyValuePair<string, object>> All () { return prefs; }
	}

	public static class Application
	{
		public static int loadedLevel { get { return Engine.loaded; } }
		public static void LoadLevel (int index) { Engine.pending_load = index; }
		public static void LoadLevel (string name) { Engine.pending_load = System.Array.IndexOf (Engine.scenes, name); }
		public static void OpenURL (string url) { Engine.Print ("url: " + url); }
		public static void Quit () { if (!Engine.quit) Engine.Print ("quit"); Engine.quit = true; }
	}

	public static class Debug
	{
		public static void Log (object message) { Engine.Print ("log: " + message); }
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class AudioClip : Object { }

	public static class AudioListener
	{
		public static bool pause;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool mute, playOnAwake;
		/// <summary>
		/// Play sets this and nothing clears it, where Unity clears it once the clip has finished.
		/// </summary>
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; Sound (clip); }
		public void PlayOneShot (AudioClip clip) { Sound (clip); }
		public void PlayOneShot (AudioClip clip, float volumeScale) { Sound (clip); }
		void Sound (AudioClip c) { if (c != null && !mute && !AudioListener.pause) Engine.Print ("sound: " + c.name); }
	}

	public class Camera : Behaviour
	{
		// The camera on the object tagged MainCamera.
		public static Camera main { get { var g = GameObject.FindGameObjectWithTag ("MainCamera"); return g == null ? null : g.GetComponent<Camera> (); } }
	}

	public class GUIText : Behaviour { public string text = ""; }
	public class GUITexture : Behaviour
	{
		// In screen pixels from the bottom-left.
		public Rect pixelInset;
		public bool HitTest (Vector3 screenPosition) { return gameObject.in_hierarchy && pixelInset.Contains (screenPosition); }
	}
	public class ParticleEmitter : Component { public bool emit = true; }
	public class TrailRenderer : Behaviour { }
}
