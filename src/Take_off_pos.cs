/*
 * When a collider tagged Player enters this trigger, its rigidbody gravity is turned off and the
 * static PlayerControls.take_off flag is set.
 */
using UnityEngine;

[System.Serializable]
public class Take_off_pos : MonoBehaviour {
	
	public bool check ;
	
	public virtual void  OnTriggerEnter ( Collider player  ){
		if(player.CompareTag("Player")){
			player.rigidbody.useGravity = false;
			PlayerControls.take_off = true;
		}
		
	}
	
}
