using UnityEngine;
[System.Serializable]
public class for_destroying : MonoBehaviour 
{
	public GameObject detnator;
	public virtual void ship_hit (){
		
		// The explosion is spawned at the object's position and rotation before the object is
		// removed. Both handlers act the same.
		Instantiate(detnator,transform.position,transform.rotation);
		Destroy(gameObject);//destroy script makes the object completely useless, all ponter to call this object wont assign any value if called.	
	}

	//for enemy jet only
	public virtual void explode (){
		
		Instantiate(detnator,transform.position,transform.rotation);
		Destroy(gameObject);//destroy script makes the object completely useless, all ponter to call this object wont assign any value if called.	
	}
}
