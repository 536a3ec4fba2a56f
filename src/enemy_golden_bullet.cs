using UnityEngine;

/// <summary>
/// Homing shot aimed at the Player object: turns slowly while far, flies straight at it when close.
/// </summary>
public class enemy_golden_bullet : MonoBehaviour {
	
	public GameObject enemy_jet; //to store the target object 
	public float distance ; //this is to store the distance between player and bullet
	public int destroy ; //frame counter after which the bullet schedules its own destruction
	// Use this for initialization
	void Awake () {
	
		enemy_jet = GameObject.FindGameObjectWithTag("Player"); //find obj with tag Player to get it position
	}
	
	// Update is called once per frame
	void LateUpdate () {
		
		Vector3 move = enemy_jet.transform.position; //position of target
		distance =  (move - transform.position).magnitude ; //calculate distance 
		
		//move the bullet by 6f distance per frame 
		transform.Translate(0,0,6);
		
		//if bullet is farther than 150 from the target
		// then turn gradually towards it
		// else look at it and move directly towards it 
		if(distance > 150)
		{
			Debug.Log("if works");
			Quaternion sltDir = Quaternion.LookRotation(move - transform.position);
			// r is the fraction of the remaining turn per frame, e.g. about 0.017 at 60 fps; Min
			// keeps it at most 1 on very long frames.
			float r = Mathf.Min(1 * Time.deltaTime,1); //angle to turn 
			transform.rotation = Quaternion.Lerp(transform.rotation, sltDir, r);
		}
		else{
			Debug.Log("else worked");
			transform.LookAt(move);
			// Inside 150 units the shot also moves 1 unit straight at the target, on top of the 6
			// units forward.
			transform.position = Vector3.MoveTowards(transform.position, move, 1);
		}
		destroy++;
		// Equality fires only on the fifth frame, so the 120 s destruction timer is set once.
		if(destroy == 5)
			obj_destroy(); //call function to destroy the object
	}
	
	public void obj_destroy() //destroy the Obj in 120 seconds
	{
		Destroy(gameObject, 120); 
	}
	/// <summary>
	/// Hitting a ship or the player destroys both the target and this shot.
	/// </summary>
	void OnTriggerEnter(Collider enemy)
	{
		//if object is our ship 
		if(enemy.CompareTag("ship"))
		{
			Debug.Log("Our Ship has been destroyed");
			enemy.gameObject.SendMessage("explode");
			Destroy(gameObject);
		}
		
		//if object is our jet 
		if(enemy.CompareTag("Player"))
		{
			enemy.gameObject.SendMessage("explode");
			Destroy(gameObject);
		}
	}
	
}
