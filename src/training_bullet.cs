/*
 * Go gives the bullet an instant forward speed change of 100, destroys it after 6 seconds and
 * plays a quiet shot. FixedUpdate keeps accelerating it forward. Hitting an enemy jet or ship
 * sends ship_hit and removes the bullet.
 */
using UnityEngine;
[System.Serializable]
public class training_bullet : MonoBehaviour 
{

	public int velocity_power;
	public AudioClip bullet_fire_sound;
	public training_bullet()
	{
		velocity_power=70;
	}
	public virtual void Go ()
	{
		rigidbody.AddForce(transform.forward *100 ,ForceMode.VelocityChange);
		Destroy(gameObject,6); 
		audio.PlayOneShot(bullet_fire_sound,0.02f);
	}
	public virtual void FixedUpdate ()
	{
		rigidbody.AddForce(transform.forward *  velocity_power ,ForceMode.Acceleration);
	}
	public virtual void OnTriggerEnter (Collider enemy)
	{
		if(enemy.CompareTag("enemy_jet"))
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
