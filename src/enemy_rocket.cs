using UnityEngine;

/// <summary>
/// Homes on the object tagged ship, moving 4 units per frame; distance is refreshed every 21
/// frames.
/// </summary>
public class enemy_rocket : MonoBehaviour {
	
	public GameObject enemy_jet;
	public float distance ;
	public int destroy ;
	int distance_timer = 20;
	// Use this for initialization
	void Awake () {
	
		enemy_jet = GameObject.FindGameObjectWithTag("ship");
	}
	
	// Update is called once per frame
	void LateUpdate () {
		
		// The ship is gone (sunk, or none in the scene), so the rocket goes too.
		if(enemy_jet == null)
		{
			Destroy(gameObject);
			return;
		}
		Vector3 move = enemy_jet.transform.position;
		// distance starts at 0 but the timer starts at 20, so the first frame measures before any
		// steering.
		if(distance_timer >= 20)
		{
			distance =  (move - transform.position).magnitude ;
			distance_timer = 0;
		}
		else
			distance_timer++;
		transform.Translate(0,0,4);
		if(distance > 150)
		{
			Debug.Log("if works");
			Quaternion sltDir = Quaternion.LookRotation(move - transform.position);
			float r = Mathf.Min(1 * Time.deltaTime,1); //angle to turn 
			transform.rotation = Quaternion.Lerp(transform.rotation, sltDir, r);
		}
		else{
			Debug.Log("else worked");
			transform.LookAt(move);
			transform.position = Vector3.MoveTowards(transform.position, move, 1);
		}
		destroy++;
		// Only the fifth frame schedules removal, 120 s later.
		if(destroy == 5)
			obj_destroy();
	}
	
	public void obj_destroy()
	{
		Destroy(gameObject, 120); //Destroy the Obj in 120 seconds
	}
	void OnTriggerEnter(Collider enemy)
	{
		if(enemy.CompareTag("ship"))
		{
			Debug.Log("Our Ship has been destroyed");
			enemy.gameObject.SendMessage("explode");
			Destroy(gameObject);
		}
		
		if(enemy.CompareTag("Player"))
		{
			enemy.gameObject.SendMessage("explode");
			Destroy(gameObject);
		}
	}
	
}
