/*
 * Pushes an enemy forward with a constant force while it wanders in random turns. Update rolls
 * dice while generate is set, and turn arms a left or right turn. The armed branch ramps accelator
 * out to about ±0.1 and back to 0, then re-arms generate. FixedUpdate turns accelator into yaw and
 * bank. Each enemy adds one to game_control.level_mission on Awake.
 */
using UnityEngine;

public class EnemyController : MonoBehaviour {
	
	public float turnSpeed = 5.0f;
	public float maxTurnLean = 50.0f;
	public float enemy_speed;
	float accelator;
	bool generate=true;
	bool left_turn;
	bool right_turn;
	bool turn_limit;
	public GameObject detnator;
	public float sensitivity=10;
	Vector3 euler = Vector3.zero;
	
	void  Awake (){
		game_control.level_mission++;
	}
	void  Start (){

	}
	
	void  Update (){
				if(generate)
				{
					// Range(10,20) gives 10 ints, so 16 comes up one frame in ten. With turn's
					// 2-in-30 pick, a turn starts about 1 frame in 150.
					int r=Random.Range(10,20);// probability of taking turn
					if(r==16)
					{
						generate=false;
						turn();
					}
					
					
					
					}
					if(left_turn)
					{
						if(!turn_limit && accelator > -0.1f)
							accelator-=0.0005f;
						else if(!turn_limit && accelator <= -0.1f)
						{	
							// About 200 steps of 0.0005 reach -0.1, and restarting at -0.09 begins
							// the return toward 0.
							accelator=-0.09f;
							turn_limit=true;
						}
						
						if(turn_limit && accelator<0)
							accelator+=0.0005f;
						else if(turn_limit && accelator>=0)
						{
							accelator=0;
							left_turn=false;
							generate=true;
							turn_limit=false;
						}
					}
					
					
					if(right_turn)
					{
						if(!turn_limit && accelator < 0.1f)
							accelator+=0.0005f;
						else if(!turn_limit && accelator >= 0.1f)
						{
							accelator=0.09f;
							turn_limit=true;
						}
						
						if(turn_limit && accelator>0)
							accelator-=0.0005f;
						else if(turn_limit && accelator<=0)
						{
							accelator=0;
							right_turn=false;
							generate=true;
							turn_limit=false;
						}
					}
			}
		
	
	void  FixedUpdate (){
		
				// Apply a force that attempts to maintain a constant velocity
				rigidbody.AddRelativeForce(0, 0, enemy_speed);
				euler.y += accelator * turnSpeed;
				euler.z = Mathf.Lerp(euler.z, -accelator * maxTurnLean, 0.2f);
				var rotation =Quaternion.Euler(euler);
				
				    // Quaternion.Lerp clamps t to 1, so a sensitivity of 10 simply sets the
				    // rotation.
				    transform.rotation = Quaternion.Lerp(transform.rotation , rotation ,sensitivity);
				
	
	}
	
	void  turn (){// making decision weather to take a turn or not
		
		int d=Random.Range(0,30);// probability of taking right/left turn
		if(d==4)
			left_turn=true;
		else if(d==6)
			right_turn=true;
		else generate=true;
		
		
		
	}
}
