using UnityEngine;
using System.Collections;


/// <summary>
/// Enemy gun: refreshes the distance to the player every 51 frames and, while the player is within
/// maxRange, fires one homing bullet every max_bullet_wait + 1 frames.
/// </summary>
public class EnemyFighting : MonoBehaviour
{
	Transform target_transform;
	public GameObject bullet_prefab ;
	public Transform bullet_pos;
	int bullet_wait;
	
	public int maxRange ; //range upto when the enemy will start firing at the player
	public int max_distance_timer = 50;
    public float distance ; //distance between player position and enemy's position
	public int max_bullet_wait;
    int distance_timer = 50;
    public int bullet_speed;
	// Use this for initialization
	void Awake()
	{

        // enemy_bullet_speed is static, so the enemy that wakes last sets the speed of every enemy
        // bullet.
        enemy_firing.enemy_bullet_speed = bullet_speed;
		if(GameObject.FindWithTag("Player")!=null) //finds the player with tag "player" 
		target_transform = GameObject.FindWithTag("Player").transform; //sets the target of enemy to player's position
	}
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Above level 14 the target is looked up every frame, so it always follows the object now
		// tagged Player.
		if(game_control.level> 14)
		{
			if(GameObject.FindWithTag("Player")!=null) 
			target_transform = GameObject.FindWithTag("Player").transform;
		}
		if(target_transform!=null) //if player is active 
		{
			// The timer starts at 50, so the first frame measures at once; after that distance is
			// refreshed only every 51 frames and holds its old value in between.
			if(distance_timer>=max_distance_timer)
			{
                distance = (target_transform.position - transform.position).sqrMagnitude; //calculate distance between target ans the enemy 
				distance = Mathf.Sqrt(distance);
				distance_timer = 0;
			}
			else
			distance_timer++;
				
			if(distance<maxRange) //if within the range 
			{
				// Waiting frames are counted only in the else branch, e.g. max_bullet_wait 30
				// gives one shot every 31 frames in range.
				if(bullet_wait>=max_bullet_wait) //use this to fire with less delay
				{
					bullet_wait=0 ;
					if(transform!=null)
					{
						GameObject bullet = (GameObject)Instantiate(bullet_prefab,bullet_pos.transform.position,bullet_pos.transform.rotation); //instantiate bullet 
						
						Transform bullet_trans = (Transform)bullet.GetComponent("Transform"); //get transform property of the bullet 
						bullet_trans.LookAt(target_transform); //bullet will take look towards player position 
						Vector3 targetDir = (target_transform.position-bullet_trans.position);
						Vector3 newDir = Vector3.RotateTowards(bullet_trans.forward,targetDir,10,0); //slowly change the bullet rotation for targeting 
						bullet_trans.rotation = Quaternion.LookRotation(newDir);
						
						
						if(gameObject.CompareTag("enemy_jet"))
						{
							bullet.rigidbody.AddForce(transform.forward*300,ForceMode.Acceleration); 							
						}
						
                        // The bullet stays a child of bullet_pos until enemy_firing detaches it on
                        // its first update.
                        bullet_trans.parent = bullet_pos;
						// Hands the shooter to the bullet; the bullet removes itself once this
						// enemy is gone.
						bullet.SendMessage("get_parent", transform);
					}
					
				}
	
				else
				{
					// Each waiting frame starts another alarm coroutine, so the flag clears 2 s
					// after the last one.
					level1GUI.in_range = true; //alarm if player within the range
					bullet_wait++;
					StartCoroutine(alarm());
				}
			}
		}
		else
		{ if(GameObject.FindWithTag("Player")!=null) //finds the player with tag "player" 
			target_transform = GameObject.FindWithTag("Player").transform;
		}
	}
		
	IEnumerator alarm()
	{
		yield return new WaitForSeconds(2);
		level1GUI.in_range = false;
	}
	
	public void get_target(Transform target1)
	{
        target_transform = target1;
	}
	
	void OnCollisionEnter(Collision collid)
	{
		if(collid.collider.gameObject.CompareTag("Player")) //enemy compares the collider's tag with the player tag 
		{
			collid.collider.gameObject.SendMessage("explode"); //send a message to Playercontrols script to explode
			gameObject.SendMessage("explode"); //send a message to itself
		}
	}
}
