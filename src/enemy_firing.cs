using UnityEngine;

/// <summary>
/// Enemy bullet: turns toward the player for its first 30 tracked frames, then keeps that heading.
/// </summary>
public class enemy_firing : MonoBehaviour {
	Transform target;
	int accuracy = 30;
    public static int enemy_bullet_speed ;
	public GameObject parent_obj;
	public int i ;
	Vector3 move_dir;
	void Awake()
	{
        if (GameObject.FindWithTag("Player") != null) //find object with tag "player"
        target = GameObject.FindWithTag("Player").transform; //position of object with tag "player"
    	// Lifetime is capped at 4 s whether or not it hits anything.
    	Destroy(gameObject,4); //Destroy in 4 seconds from now
	}
	void Start () {
		
		Vector3 targetDir = target.position-transform.position; //subtracting enemy's position from target's position to find the correct path
		// Slerp clamps t to 1, so with 100 the bullet faces the player at once.
		Quaternion toQuaternion = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(targetDir),100);
		transform.rotation = toQuaternion;
	}
	
	// Update is called once per frame
	void Update () {
		if(i<accuracy && target!=null)
		{
			transform.LookAt(target); //bullet will take look towards player position 
			i++;
		}
		// i reaches 1 on the first tracked frame, which releases the bullet from the firing
		// enemy's bullet_pos.
		if(i==1)
		{
        transform.parent = null;  //make parent object null of bullet
		}
		
		rigidbody.AddForce(transform.forward*enemy_bullet_speed,ForceMode.Acceleration);  //apply force
		
		 // The bullet is removed as soon as the enemy that fired it is destroyed.
		 if(parent_obj == null)
		Destroy(gameObject);
	}
	
	
	
	void OnTriggerEnter(Collider player)
	{
		if(player.CompareTag("Player"))
		{
			Debug.Log("we hit the player");
			player.gameObject.SendMessage("hit"); //send message to hit script 
			Destroy(gameObject);
		}
		
		if(player.CompareTag("ally_jet"))
		{
			player.gameObject.SendMessage("explode");
			Destroy(gameObject);
		}
	}
	
	
	public void get_parent(Transform trans) //called by enemy fighting  to get this objects parentobj 
	{
		parent_obj = trans.gameObject;
	}
	
	public void get_target(Transform target1)
	{
		target = target1;
	}
}
