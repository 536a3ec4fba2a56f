using UnityEngine;
[System.Serializable]
public class level : MonoBehaviour 
{
	public Transform[] ally_array;		         //array for getting transform components of allies for locating their posions.
	public Transform pos;				            //for setting new bullet position
	public GameObject bullet;			         //bullet object
	private bool all_checker;		         //for checking whether all allies are dead or not.
	public int bullet_speed;		           //for sending bullet speed to jet_bullet script.
	private int bullet_wait;			        //this will give a little time so that bullets dont fire too fast
	private bool flag;			              //flag for changing main script to move bossess of world.
	private int j;				                //veribale used to check whether all allies are dead or not
	public GameObject detnator;	    //public detnator object for exploding ship. 
	public level()
	{
		bullet_wait=8;
	}

	public virtual void Awake ()
	{
		// The speed is static and shared by every enemy_firing, so the last level to wake sets it
		// for all of them.
		enemy_firing.enemy_bullet_speed=bullet_speed;
	}
	// Update is called once per frame
	public virtual void Update ()
	{
		// Starting at 8, the first volley comes after 33 frames, then one every 41 frames.
		if(bullet_wait>=40)
		{
			attack ();
			bullet_wait=0;
		}
		else
			bullet_wait++; //this gives a little delay for jets to fire bullets that they fire not so fast.       //for speeding or slowing gun speed of enemy.
	}

	public virtual void LateUpdate ()
	{
		// Once all allies are gone, control switches to the boss scripts. Disabling this script
		// stops further volleys and makes the swap happen once.
		if(flag)
		{
			EnemyFighting enable_controller=(EnemyFighting)gameObject.GetComponent("EnemyFighting");
			enable_controller.enabled=true;
			EnemyShipController enable_controller2=(EnemyShipController)gameObject.GetComponent("EnemyShipController");
			enable_controller2.enabled=true;
			EnemyController disable_script=(EnemyController)gameObject.GetComponent("EnemyController");
			disable_script.enabled=false;
			enabled=false;

		}
	}
	public virtual void  attack (){
		// Each volley fires one bullet per surviving ally, all from pos.
		for(int i=0; i<ally_array.Length;i++)                   //for loop for checking that any transform component is there or not
		{
			if(ally_array[i]!=null)
			{
				GameObject bullet_clone=(GameObject)Instantiate(bullet,pos.position,pos.rotation) ;   //code for creating a clone of bullet
				bullet_clone.SendMessage("get_target",ally_array[i]);      //this does not affect name of bullet used to clone as we r making a clone here not changing the name but the prefeb one. 	//send message for sending the target transform component of ally
				bullet_clone.SendMessage("get_parent",transform);          //sending main script reference to bullet script
			}
			else
				j++;
		}
		// flag is set when every ally is gone, and also on the first volley if ally_array is
		// empty.
		if(j==ally_array.Length)                               //check whether all allies are dead or not, this code part will be implemented when all are dead.
			flag=true;
		else
			j=0;
		
	}

	//for enemy only
	public virtual void ship_hit (){
		Debug.Log("we are in level going to kill enemy");
		// The explosion is spawned at the ship's position and rotation before it is removed.
		Instantiate(detnator,transform.position,transform.rotation);
		Destroy(gameObject);//destroy script makes the object completely useless, all ponter to call this object wont assign any value if called.	
	}
}
