/*
 * Player projectile: Go launches it forward with a one-time velocity kick and a two-second
 * lifetime, FixedUpdate keeps accelerating it, and touching anything tagged enemy_jet or
 * enemy_ship sends ship_hit and destroys the beam.
 */
using UnityEngine;

public class Beam : MonoBehaviour{

	public int velocity_power = 85;
	
	public void Go()
	{
		//Set the beam in it's own direct forward
		rigidbody.AddForce(transform.forward * 120, ForceMode.VelocityChange);
		Destroy(gameObject,2);
	}
	
	void FixedUpdate()
	{
		rigidbody.AddForce(transform.forward * velocity_power, ForceMode.Acceleration);
	}
	
	void OnTriggerEnter(Collider enemy)
	{
		if(enemy.CompareTag("enemy_jet")) //if bullet hits the enemy  
		{
			Debug.Log("we hit the enemy with bullet");
			enemy.gameObject.SendMessage("ship_hit"); 
			Destroy(gameObject);
		}
		else if(enemy.CompareTag("enemy_ship"))
		{
			enemy.gameObject.SendMessage("ship_hit");
			Destroy(gameObject);
		}
	}
	
}
