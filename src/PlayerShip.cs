/*
 * explode spawns the explosion prefab at the ship's position and rotation, then destroys the ship
 * object.
 */
using UnityEngine;

[System.Serializable]
public class PlayerShip : MonoBehaviour {
	public GameObject explosion;
	
	void  Start (){
	
	}
	
	void  Update (){
	
	}
	public virtual void  explode (){
	Instantiate (explosion, transform.position, transform.rotation);
	Destroy(gameObject);
	}
}
