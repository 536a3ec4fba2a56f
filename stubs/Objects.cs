// Stand-in for Unity's object model (Object, GameObject, Component, Transform, Behaviour, MonoBehaviour):
// own code written from what src/ calls. A destroyed object compares equal to null, as in Unity.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		static bool Dead (Object o) { return ReferenceEquals (o, null) || o.destroyed; }
		public static bool operator == (Object a, Object b) { return Dead (a) || Dead (b) ? Dead (a) && Dead (b) : ReferenceEquals (a, b); }
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public static implicit operator bool (Object o) { return !Dead (o); }
		public override string ToString () { return name; }

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<Object, Object> ();
			// The original is cast to GameObject, so passing a component throws
			// InvalidCastException here. Unity instead clones that component's whole object and
			// returns the matching component.
			GameObject copy = Engine.Copy ((GameObject)original, map);
			foreach (var pair in map)
				if (pair.Value is MonoBehaviour)
					Engine.Remap (pair.Value, map);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Wake (copy);
			return copy;
		}
		public static void Destroy (Object obj) { Destroy (obj, 0); }
		public static void Destroy (Object obj, float t) { if (!Dead (obj)) Engine.pending_destroys.Add ((obj, Engine.time + t)); }
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component> ();
		internal bool self_active = true, awoken, seen;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject () : this ("New Game Object") { }
		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform ();
			components.Add (transform);
			transform.gameObject = this;
			// Made during play, it is awake at once; a scene's objects wake when the scene has loaded.
			awoken = !Engine.loading;
			Engine.objects.Add (this);
		}
		public bool active {
			get { return self_active; }
			set { self_active = value; if (value) Engine.Wake (this); }
		}
		internal bool in_hierarchy { get { return self_active && !destroyed && (transform.p == null || transform.p.gameObject.in_hierarchy); } }
		public void SetActiveRecursively (bool state)
		{
			self_active = state;
			foreach (Transform child in transform.children.ToArray ())
				child.gameObject.SetActiveRecursively (state);
			if (state) Engine.Wake (this);
		}
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }
		public bool CompareTag (string t) { return tag == t; }

		public Component AddComponent (string className)
		{
			foreach (Assembly a in System.AppDomain.CurrentDomain.GetAssemblies ())
				foreach (System.Type t in a.GetTypes ())
					if (t.Name == className && typeof (Component).IsAssignableFrom (t))
						return Add ((Component)System.Activator.CreateInstance (t));
			Debug.Log ("AddComponent: no script named " + className);
			return null;
		}
		// For the host that builds a scene: the typed form of AddComponent.
		public T AddComponent<T> () where T : Component, new () { return (T)Add (new T ()); }
		Component Add (Component c)
		{
			c.gameObject = this;
			components.Add (c);
			if (!Engine.loading && awoken) Engine.WakeComponent (c);
			return c;
		}
		public Component GetComponent (string type) { return components.Find (c => c.GetType ().Name == type); }
		public T GetComponent<T> () where T : Component { return (T)components.Find (c => c is T); }

		public void SendMessage (string methodName) { SendMessage (methodName, null); }
		public void SendMessage (string methodName, object value)
		{
			if (destroyed) return;
			bool taken = false;
			foreach (Component c in components.ToArray ())
				taken |= Engine.Call (c, methodName, value);
			if (!taken)
				Engine.Print ("error: SendMessage " + methodName + " has no receiver on " + name);
		}

		static IEnumerable<GameObject> Live () { return Engine.objects.FindAll (g => g.in_hierarchy); }
		public static GameObject Find (string name) { foreach (var g in Live ()) if (g.name == name) return g; return null; }
		/// <summary>
		/// Tags are not checked against a defined list, so an unknown tag gives null here, where
		/// Unity throws. FindGameObjectsWithTag likewise returns an empty array for an unknown tag.
		/// </summary>
		public static GameObject FindGameObjectWithTag (string tag) { foreach (var g in Live ()) if (g.tag == tag) return g; return null; }
		public static GameObject FindWithTag (string tag) { return FindGameObjectWithTag (tag); }
		public static GameObject[] FindGameObjectsWithTag (string tag) { return new List<GameObject> (Live ()).FindAll (g => g.tag == tag).ToArray (); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource> (); } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public bool CompareTag (string t) { return gameObject.tag == t; }
		public void SendMessage (string methodName) { gameObject.SendMessage (methodName, null); }
		public void SendMessage (string methodName, object value) { gameObject.SendMessage (methodName, value); }
		public Component GetComponent (string type) { return gameObject.GetComponent (type); }
		internal virtual Component Copy () { return (Component)MemberwiseClone (); }
	}

	public class Transform : Component
	{
		internal Vector3 lp;
		internal Quaternion lr = Quaternion.identity;
		internal Transform p;
		internal List<Transform> children = new List<Transform> ();

		public Vector3 position {
			get { return p == null ? lp : p.position + p.rotation * lp; }
			set { lp = p == null ? value : Quaternion.Inverse (p.rotation) * (value - p.position); }
		}
		public Quaternion rotation {
			get { return p == null ? lr : p.rotation * lr; }
			set { lr = p == null ? value : Quaternion.Inverse (p.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler (value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		// Setting the parent keeps the world pose.
		public Transform parent {
			get { return p; }
			set {
				Vector3 wp = position;
				Quaternion wr = rotation;
				if (p != null) p.children.Remove (this);
				p = value ? value : null;
				if (p != null) p.children.Add (this);
				position = wp;
				rotation = wr;
			}
		}
		public void Translate (float x, float y, float z) { position += rotation * new Vector3 (x, y, z); }
		public void LookAt (Transform target) { LookAt (target.position); }
		public void LookAt (Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			if (d.sqrMagnitude > 1e-8f) rotation = Quaternion.LookRotation (d);
		}
		internal override Component Copy () { var t = (Transform)base.Copy (); t.children = new List<Transform> (); t.p = null; return t; }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Coroutine { }

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		public Coroutine StartCoroutine (IEnumerator routine) { return Engine.StartRoutine (this, routine); }
		public Coroutine StartCoroutine_Auto (IEnumerator routine) { return Engine.StartRoutine (this, routine); }
		internal override Component Copy () { var m = (MonoBehaviour)base.Copy (); m.started = false; return m; }
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	[System.AttributeUsage (System.AttributeTargets.Class)]
	public class AddComponentMenu : System.Attribute { public AddComponentMenu (string menuName) { } }
	[System.AttributeUsage (System.AttributeTargets.Class)]
	public class ExecuteInEditMode : System.Attribute { }
}
