/*
 * Any collider tagged Player entering this trigger is sent an explode message, which a PlayerShip
 * on it handles by blowing up.
 */
using UnityEngine;

[System.Serializable]
public class on_trigger_player : MonoBehaviour {
	
	void  OnTriggerEnter ( Collider player  ){
			if(player.CompareTag ("Player"))
				player.SendMessage ("explode");
		}
}
