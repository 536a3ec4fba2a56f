using UnityEngine;
[System.Serializable]
public class Player_follow : MonoBehaviour 
{
	public float speed_follow;			//this is used to control the speed of enemy.
	private Transform target;		//refrence of the target
	public float turn_str;				//turning speed of target management.
	public Player_follow()
	{
		
	}

	public virtual void Awake (){
	target=GameObject.FindGameObjectWithTag("Player").transform;	//assigning target as player.
	}
	public virtual void FixedUpdate (){
		if(target!=null)
		{
		// The force is applied once per physics step, so the push does not depend on frame rate.
		rigidbody.AddRelativeForce(0,0,speed_follow);	//used for moving object at the provided speed from speed_follow
		Quaternion target_location=Quaternion.LookRotation(target.position - transform.position);//quaternion is used to rotate the object for targeting the ship by using this formula
		// The step is clamped to 1 so a long frame lands on the target rotation instead of
		// overshooting. For example, turn_str 2 at 0.02 s gives 0.04 per frame.
		float speed_rotation=Mathf.Min(turn_str * Time.deltaTime,1);
		transform.rotation=Quaternion.Lerp(transform.rotation,target_location,speed_rotation);//we are using lerp method for controling the turning speed of our jet.
		}
	}
}
