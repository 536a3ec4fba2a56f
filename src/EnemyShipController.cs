/*
 * Drives an enemy ship. Each LateUpdate it moves forward by enemy_ship_speed. While the player
 * ship exists, it turns toward it when farther than rocket_fire_distance, or launches a rocket
 * from pos once inside that range. Hits arrive through ship_hit, which counts up to max_hit and
 * explodes on the next hit, destroying any rocket or golden bullet the ship spawned. ship_hit and
 * golden_hit share the ally flag, so a golden bullet is fired at most once, and only if the ship
 * has not already signalled its ally.
 */
using UnityEngine;
[System.Serializable]
public class EnemyShipController : MonoBehaviour {
	
	public int max_hit;
	public int cur_hit;
	 public GameObject explosion;
	public Transform player_ship;  
	public float distance;
	public GameObject prefab_enemy_rocket;
	 public Transform pos;
	 public bool check;
	
	private  GameObject rocket_obj;
	
	public float enemy_ship_speed;
	public int rocket_fire_distance;
	public float turn_str;
	
	public GameObject ally_obj;
	private bool ally;

	public int ally_response;
	public GameObject golden_bullet;
	private GameObject golden_obj;
	
	private int distance_timer;
	
	[System.NonSerialized]
	public static Transform obj_trans;
	public Transform dummy;

	public EnemyShipController (){
				check = true;
				distance_timer = 50;
		}

	public virtual void  Awake (){
				// Each enemy adds one to the shared level_mission counter when it wakes.
				game_control.level_mission = game_control.level_mission + 1;
				EnemyShipController.obj_trans = dummy;
		}

	// Update is called once per frame
	public virtual void  LateUpdate (){
		transform.Translate (0, 0, enemy_ship_speed);
		if(player_ship != null){
		
			Vector3 trag_pos = player_ship.transform.position;
			
			// Distance is refreshed on the first frame and then every 51st frame, as the timer
			// counts from 0 to 50. Between refreshes, the steer-or-fire choice uses the stale
			// value.
			if (distance_timer >= 50) {
				Vector3 a_cal = (transform.position - trag_pos);
				distance = a_cal.sqrMagnitude;
				distance = Mathf.Sqrt (distance);
				distance_timer = 0;
			} else {
				distance_timer++;
			}
			
		   if( distance > rocket_fire_distance){
			Quaternion target_Quaternion = Quaternion.LookRotation(- transform.position + trag_pos);
			//how much rotation per frame, clamped to 1
			float t = Mathf.Min (turn_str * Time.deltaTime, 1);
			transform.rotation = Quaternion.Lerp(transform.rotation, target_Quaternion, t);
			}
		
		//shooting rockets once dost comes into the value of fire distnce
		else if(player_ship!= null && check){
			rocket_obj = (GameObject)Instantiate(prefab_enemy_rocket, pos.position,pos.rotation);
			// Clearing check makes this the only rocket the ship fires; explode destroys it if it
			// still exists.
			check = false;
			}
		}
		////end if not null
		
	}
	public virtual void  ship_hit (){
		if(cur_hit < max_hit)
			cur_hit++;
		else{
			explode();
			}
		
		// Once hits reach ally_response, ally_obj is sent golden_hit a single time, and setting
		// ally also stops this ship's own golden_hit from firing.
		if(cur_hit >= ally_response && !(ally)){
		//for enemy ship not to shoot golden bullets
		if(ally_obj!= null)
		ally_obj.SendMessage ("golden_hit");
		ally = true;
		}
	}
	public virtual void  explode (){
	Instantiate (explosion, transform.position, transform.rotation);
	if(rocket_obj!=null)
	Destroy (rocket_obj);
	if(golden_obj!=null)
	Destroy (golden_obj);
	Destroy(gameObject);
	}
	
	public virtual void  golden_hit (){
		
		if(!ally)
		if(golden_bullet!=null){
		golden_obj = (GameObject)Instantiate(golden_bullet, pos.position,pos.rotation);
		ally = true;
		}
		
	}
}
