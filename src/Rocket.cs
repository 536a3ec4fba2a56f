/*
 * Steers a rocket that moves forward 2 units every LateUpdate toward a target. On its first frame
 * it takes the nearest "enemy_jet" under 2000 units away, and whenever it has no target it looks
 * up an "enemy_ship". Beyond 150 units it turns gradually; within 150 it faces the target and
 * slides straight at it. It removes itself on hitting a jet or ship, or 30 seconds after its fifth
 * frame.
 */
using UnityEngine;

[System.Serializable]
public class Rocket : MonoBehaviour
{
	public GameObject enemy_jet;
	public float rocket_speed;
	public float distance;
	public int destroy;
	/// <summary>
	/// Starting at 25 makes the first frame measure the distance at once; after that it is measured
	/// every 26th frame.
	/// </summary>
	int distance_timer = 25;
	GameObject smoke_obj;
	public virtual void Awake ()
	{
		rocket_speed = 0.1f;
		destroy = 0;
	}
	public virtual void LateUpdate ()
	{
		// destroy is raised every frame below, so the nearest-jet search runs in the first
		// LateUpdate only.
		if (destroy == 0)
			calculate_enemy_distance ();
		if (enemy_jet == null)
			enemy_jet = GameObject.FindGameObjectWithTag ("enemy_ship");
		Vector3 enemy_jet_position = transform.position + transform.forward * 1000;
		if (enemy_jet != null)
			enemy_jet_position = enemy_jet.transform.position;
		// Vector3 is a struct, so this test is always true. With no target, the rocket aims at a
		// point ahead of itself and flies straight on.
		if (enemy_jet_position != null) {
			if (distance_timer >= 25) {
				distance = (enemy_jet_position - transform.position).magnitude;
				distance_timer = 0;
			}
			else
				distance_timer++;
			transform.Translate (0, 0, 2);

			if (distance > 150) {
				Quaternion aim_rotation = Quaternion.LookRotation (enemy_jet_position - transform.position);
				// Turns 0.5 times deltaTime of the way per frame, capped at a full turn; for
				// example, about 0.008 at 60 fps.
				float rotation_lerp = Mathf.Min (.5f * Time.deltaTime, 1);
				transform.rotation = Quaternion.Lerp (transform.rotation, aim_rotation, rotation_lerp);
			} else {
				transform.LookAt (enemy_jet_position);
				transform.position = Vector3.MoveTowards (transform.position, enemy_jet_position, rocket_speed);
			}
			destroy++;
			if (destroy == 5)
				obj_destroy ();
		}
	}
	public virtual void obj_destroy ()
	{
		Destroy (gameObject, 30);
	}
	public virtual void OnTriggerEnter (Collider enemy)
	{
		if (enemy.CompareTag ("enemy_jet")) {
			Debug.Log ("we hit the enemy with guided missile");
			enemy.gameObject.SendMessage ("explode");
			Destroy (gameObject);
		} else if (enemy.CompareTag ("enemy_ship")) {
			enemy.gameObject.SendMessage ("explode");
			Destroy (gameObject);
		}
	}
	public virtual void calculate_enemy_distance ()
	{
		GameObject[] gos = GameObject.FindGameObjectsWithTag ("enemy_jet");
		GameObject go = null;
		float distance = Mathf.Infinity;
		Vector3 position = transform.position;
		foreach (GameObject g in gos) {
			Vector3 diff = g.transform.position - position;
			float curDistance = diff.sqrMagnitude;
			curDistance = Mathf.Sqrt (curDistance);
			if (curDistance < distance) {
				go = g;
				distance = curDistance;
			}
		}
		// With no jets, distance stays Infinity, so the target is cleared and LateUpdate falls
		// back to an enemy ship.
		if (distance < 2000)
			enemy_jet = go;
		else
			enemy_jet = null;
		TrailRenderer lts = (TrailRenderer)gameObject.GetComponent ("TrailRenderer");
		lts.enabled = true;
	}
}
