using UnityEngine;
/// <summary>
/// Flies the ally once for_ally_start hands over at take-off: it turns to the nearest enemy jet, else
/// enemy ship, fires ally bullets from gun_pos within fire_range and one ally rocket at each new target,
/// and explodes when an enemy bullet hits it.
/// </summary>
[System.Serializable]
public class Ally_controls : MonoBehaviour 
{
	public float speed;					//forward force, as for_ally_start uses before take-off.
	public float turn_str;				//turning speed towards the target.
	public Transform gun_pos;			//where bullets and rockets leave the ally.
	public GameObject bullet_prefab;	//ally bullet.
	public GameObject rocket_prefab;	//ally rocket.
	public GameObject detnator;			//explosion of the ally.
	public float fire_range;
	public int bullet_wait;				//frames between two bullets.
	private Transform target;
	private Transform rocket_target;	//the target the last rocket went to.
	private int distance_timer;
	private int bullet_timer;
	public Ally_controls()
	{
		speed=2.1f;
		turn_str=1;
		fire_range=400;
		bullet_wait=20;
		// The timer starts at 50 so the first frame looks for a target.
		distance_timer=50;
	}
	public virtual void LateUpdate (){
		rigidbody.AddRelativeForce(0,0,speed);
		if(distance_timer>=50)
		{
			target=nearest("enemy_jet");
			if(target==null)
				target=nearest("enemy_ship");
			distance_timer=0;
		}
		else
			distance_timer++;
		if(target!=null)
		{
			Quaternion target_location=Quaternion.LookRotation(target.position - transform.position);
			float speed_rotation=Mathf.Min(turn_str * Time.deltaTime,1);
			transform.rotation=Quaternion.Lerp(transform.rotation,target_location,speed_rotation);
			if((target.position - transform.position).magnitude<fire_range)
			{
				if(bullet_timer>=bullet_wait)
				{
					bullet_timer=0;
					GameObject bullet=(GameObject)Instantiate(bullet_prefab,gun_pos.position,gun_pos.rotation);
					ally_bullet bullet_script=(ally_bullet)bullet.GetComponent("ally_bullet");
					bullet_script.get_parent(transform,target);
				}
				else
					bullet_timer++;
				if(rocket_target!=target)
				{
					rocket_target=target;
					GameObject rocket=(GameObject)Instantiate(rocket_prefab,gun_pos.position,gun_pos.rotation);
					rocket.SendMessage("get_parent",target);
				}
			}
		}
	}
	public virtual Transform nearest (string enemy_tag){
		Transform found=null;
		float min_distance=Mathf.Infinity;
		foreach(GameObject enemy in GameObject.FindGameObjectsWithTag(enemy_tag))
		{
			float enemy_distance=(enemy.transform.position - transform.position).magnitude;
			if(enemy_distance<min_distance)
			{
				found=enemy.transform;
				min_distance=enemy_distance;
			}
		}
		return found;
	}
	/// <summary>
	/// Sent by an enemy bullet: the explosion, the player's "Ally Plane has been Destroyed" banner, then the ally goes.
	/// </summary>
	public virtual void explode (){
		Instantiate(detnator,transform.position,transform.rotation);
		GameObject player=GameObject.FindGameObjectWithTag("Player");
		if(player!=null)
			player.SendMessage("ally_destroy");
		Destroy(gameObject);
	}
}
