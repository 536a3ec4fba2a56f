// Stand-in for Unity's physics (own code): Rigidbody motion, sphere colliders with trigger and collision
// messages, and Physics.Raycast against those spheres.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
		public bool useGravity = true;
		public float mass = 1;
		public float drag;
		internal Vector3 acceleration, change;

		public void AddForce (Vector3 force) { AddForce (force, ForceMode.Force); }
		public void AddForce (Vector3 force, ForceMode mode)
		{
			if (mode == ForceMode.Force) acceleration += force / mass;
			else if (mode == ForceMode.Acceleration) acceleration += force;
			else if (mode == ForceMode.Impulse) change += force / mass;
			else change += force;
		}
		public void AddRelativeForce (float x, float y, float z) { AddForce (transform.rotation * new Vector3 (x, y, z)); }

		internal void Step (float dt)
		{
			if (!isKinematic) {
				velocity += change + (acceleration + (useGravity ? new Vector3 (0, -9.81f, 0) : Vector3.zero)) * dt;
				velocity *= System.Math.Max (0, 1 - drag * dt);
				transform.position += velocity * dt;
			}
			acceleration = change = Vector3.zero;
		}
	}

	public class Collider : Component
	{
		public float radius = 1;
		public bool isTrigger;
		internal Rigidbody body {
			get { for (Transform t = transform; t != null; t = t.parent) { var r = t.gameObject.rigidbody; if (r != null) return r; } return null; }
		}
	}

	public class Collision
	{
		public Collider collider;
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public static class Physics
	{
		static List<Collider> Colliders ()
		{
			var list = new List<Collider> ();
			foreach (GameObject g in Engine.Objects ())
				foreach (Component c in g.components)
					if (c is Collider k) list.Add (k);
			return list;
		}

		internal static void Step (float dt, HashSet<(Collider, Collider)> touching)
		{
			foreach (GameObject g in Engine.Objects ())
				g.rigidbody?.Step (dt);
			List<Collider> all = Colliders ();
			var now = new HashSet<(Collider, Collider)> ();
			Rigidbody[] bodies = all.ConvertAll (c => c.body).ToArray ();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++) {
					Collider a = all [i], b = all [j];
					// Pairs are found only by the distance between centres, and nothing pushes
					// them apart. A kinematic body is treated like a moving one, so it gets
					// OnCollisionEnter against static or kinematic colliders, which Unity does not
					// send.
					if (bodies [i] == bodies [j]) continue;
					if (Vector3.Distance (a.transform.position, b.transform.position) < a.radius + b.radius) now.Add ((a, b));
				}
			// OnCollisionExit and the Stay messages are never sent here, unlike Unity.
			foreach (var pair in now)
				if (!touching.Contains (pair)) {
					if (pair.Item1.isTrigger || pair.Item2.isTrigger) Send (pair, "OnTriggerEnter");
					else {
						Send2 (pair.Item1, "OnCollisionEnter", new Collision { collider = pair.Item2 });
						Send2 (pair.Item2, "OnCollisionEnter", new Collision { collider = pair.Item1 });
					}
				}
			foreach (var pair in touching)
				if (!now.Contains (pair) && pair.Item1 && pair.Item2 && (pair.Item1.isTrigger || pair.Item2.isTrigger))
					Send (pair, "OnTriggerExit");
			touching.Clear ();
			touching.UnionWith (now);
		}
		static void Send ((Collider, Collider) pair, string message)
		{
			Send2 (pair.Item1, message, pair.Item2);
			Send2 (pair.Item2, message, pair.Item1);
		}
		static void Send2 (Collider to, string message, object arg)
		{
			if (!to || !to.gameObject.in_hierarchy) return;
			// As in Unity, disabled scripts get these messages too.
			foreach (Component c in to.gameObject.components.ToArray ())
				Engine.Call (c, message, arg);
		}

		// The nearest sphere on the ray, leaving out those that hold the origin.
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit ();
			Vector3 d = direction.normalized;
			float best = maxDistance;
			foreach (Collider c in Colliders ()) {
				Vector3 o = c.transform.position - origin;
				if (o.magnitude <= c.radius) continue;
				float along = Vector3.Dot (o, d), off = o.sqrMagnitude - along * along, r2 = c.radius * c.radius;
				if (along < 0 || off > r2) continue;
				float t = along - Mathf.Sqrt (r2 - off);
				if (t <= best) { best = t; hit.transform = c.transform; }
			}
			return hit.transform != null;
		}
	}
}
