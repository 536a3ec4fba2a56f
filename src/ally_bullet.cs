using UnityEngine;

public class ally_bullet : MonoBehaviour {
	int bullet_speed=100;
	static public Transform obj_trans;
	Transform target;
	int accuracy=30;
	
	GameObject parent_obj;
	int i=0;
	void  Awake (){

		// The bullet removes itself after 2 seconds whether or not it hits anything.
		Destroy (gameObject, 2);
	}
	void  Start (){

	}
	
	void  Update (){
			rigidbody.AddForce(transform.forward * bullet_speed,ForceMode.Acceleration);
			// If the object that fired the bullet is gone, the bullet is removed with it.
			if(parent_obj == null)
				Destroy(gameObject);
	}
	
	void  LateUpdate (){
		// It steers toward the target only for the first 30 LateUpdate frames, after which it
		// flies straight.
		if(i<accuracy && target!=null)
		{	
			transform.LookAt(target);
			i++;
		}
	}
	void  OnTriggerEnter ( Collider enemy  ){
		if( enemy.CompareTag( "enemy_jet" ) ) {
			Debug.Log("ally hit the enemy jet");
			enemy.gameObject.SendMessage("explode");
			Destroy(gameObject);
		}
		if( enemy.CompareTag( "enemy_ship" ) ){
			Debug.Log("ally hit the enemy ship");
			enemy.gameObject.SendMessage("explode");
			Destroy(gameObject);}
		
	}
	/// <summary>
	/// The shooter (Ally_controls) calls this right after Instantiate, before the first Update;
	/// without it parent_obj is null and the bullet is destroyed at once.
	/// </summary>
	public void  get_parent ( Transform trans  ,   Transform target_trans  ){
		parent_obj = trans.gameObject;
		target = target_trans;
		
	}
}
