/*
 * Moves a rocket up to 3 units per frame straight at target, which get_parent or the inspector
 * must set first. Touching an enemy_jet or enemy_ship sends it explode and destroys the rocket.
 */
using UnityEngine;

public class ally_rocket : MonoBehaviour {
	public Transform target;
	void  Awake (){

	}
	void  Update (){
		transform.position=Vector3.MoveTowards (transform.position,target.transform.position, 3);
	}
	
	void  get_parent ( Transform target_trans  ){
		target=target_trans;
		
	}
	
	void  OnTriggerEnter ( Collider enemy  ){
		if( enemy.CompareTag( "enemy_jet" ) ) {
			Debug.Log("ally hit the enemy");
			enemy.gameObject.SendMessage("explode");
			Destroy(gameObject);
		}
		if( enemy.CompareTag( "enemy_ship" ) ){
			Debug.Log("ally hit the enemy");
			enemy.gameObject.SendMessage("explode");
			Destroy(gameObject);}
		
	}
}
