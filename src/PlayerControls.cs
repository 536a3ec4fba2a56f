using UnityEngine;
using System.Collections;

/// <summary>
/// Tilt steering, thrust ramp, hit handling and death of the player jet.
/// </summary>
public class PlayerControls : MonoBehaviour {
//the turning speed should be less as compared to moving speed ,it will look natural

	public float turnSpeed;
	public float maxTurnLean;
	public float maxTilt = -0.05f;
	public float sensitivity = 10f;
	public float forwardForce = 1f;
	float normalizedSpeed = 0.2f;
	Vector3 euler = Vector3.zero;
	float max_forward_force ;
	
		//--------------variables
		
	public static bool take_off ; //can objects move vertically begin
	bool turn_allow = true;

	public int max_hit_life ; //no of times figther jet can get hit and still move
	int hit_no ; //counter how many time he has been hit

	//object refernces
	public GameObject fire ;
	public Transform fire_pos ;
	public GameObject camera_obj;
	public GameObject big_explosion ;
	public static bool allow_landing ;
	GameObject fire_hit ; // fire prefab on top of jet
	public GameObject turn_tashion ;
	int i ; 
	
	
	public AudioClip jet_sound;
	bool jet_sound_starter = true;
	// Use this for initialization
	void Awake () {
		// Awake overrides inspector values, so tuning them in the editor has no effect on these
		// fields.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		maxTilt = 0.5f ; //how slightly does the ship have to tilt when we start moving it
		max_forward_force = 20 ;
		turnSpeed = 0;
		maxTurnLean = 0;
		// With 1, the first hit only sets the jet on fire; the next hit explodes it.
		max_hit_life = 1 ;
		hit_no = 0 ;
		
		//levels which has additional forward and sideways thrust
		if(game_control.level > 14 && game_control.level <= 23)
		{
			forwardForce = 2; //+power
			turnSpeed = 3; //sideturn factory
			maxTurnLean = 50; //threshol which determines to what extent the jet can turn
		}
		//customize vars here
		fire_hit = GameObject.FindGameObjectWithTag("fire_test"); //get the game object fire hit
	}
	
	
	
	void FixedUpdate() {
		
		rigidbody.AddRelativeForce( 0, 0 ,forwardForce);
		
		Vector3 accel = Input.acceleration;
		
		// Readings below 0.4 are shifted up by 0.4, e.g. 0.1 becomes 0.5 and -0.3 becomes 0.1.
		if(accel.y < 0.4f) //adjustment for taking end if
			accel.y = accel.y+0.4f; //near mid section of turn
		else
			if(accel.y < -0.4f)
			accel.y = accel.y*2.5f ; //near lower or upper end increase the speed of turn here
		
		if(take_off) //if we ready to take off
		{
			// Yaw accumulates every physics step, e.g. full tilt with turnSpeed 3 adds 3 degrees;
			// bank eases 20% per step toward -accel.x*maxTurnLean (tilt 0.5 gives -25).
			euler.y += accel.x * turnSpeed; //modify end position of Y axis
			euler.z = Mathf.Lerp(euler.z, -accel.x * maxTurnLean, 0.2f); //modify end position of Z axis
			euler.x = Mathf.Lerp(euler.x, accel.y * maxTilt, 0.2f); //modify end position of X axis
            Quaternion targetrotation = Quaternion.Euler(euler);
            // Quaternion.Lerp clamps 10 to 1, so the jet takes the target rotation at once.
            transform.rotation = Quaternion.Lerp(transform.rotation, targetrotation, sensitivity); // this just states towards which direction the jet should move ,like when the turn is less than 0.2 the it wont move that direction
		}
		
		//show the crosshair while the jet banks, hide it after it has been level for a while
		if(turn_tashion!=null)
		{
		// The crosshair stays while any axis passes ±0.5 and hides after 80 steps level, about 1.6
		// s at a 0.02 s physics step.
		if(accel.y > 0.5 || accel.y < -0.5 || accel.x > 0.5 || accel.x < -0.5f) //if we bank it even a little then display crosshair
		{
			turn_tashion.active = true; //show crosshair
			i = 0 ;
		}
		else
		if(i >= 80)
		turn_tashion.active = false; //hide crosshair
		i++ ;
		}
		
		// Thrust climbs 0.04 per step: 1 to 20 takes 475 steps, about 9.5 s at 0.02 s. It pauses
		// while level_land is set.
		if(forwardForce < max_forward_force)
		if(!game_control.level_land)
		forwardForce += 0.04f; //gradually increase speed , this is basically acceleartion
		
		if(maxTilt < 85) 
		if(take_off)
		{
		// From 0.5, passing 8 takes 150 steps; then steering and guns are enabled exactly once
		// through turn_allow.
		maxTilt += 0.05f; //slowly increase till nose up , jet goes upwards
		if(turn_allow)
		if(maxTilt > 8)
		{
			turnSpeed = 3;
			maxTurnLean = 50;
			turn_allow = false;
			Fighting fig = (Fighting)gameObject.GetComponent("Fighting");
			fig.enabled = true ;
		}
		}
		
		
		if(!audio.isPlaying)
		{
			audio.clip=jet_sound;
			audio.Play();
		}
	}
	
	
	/// <summary>
	/// Hits count up to max_hit_life; the first turns on the fire effect and the alarm, and any hit
	/// after the limit explodes the jet.
	/// </summary>
	public void hit()
	{
		if(max_hit_life > hit_no)
		{
			Debug.Log("i got shoot");
			hit_no ++ ;
			if(hit_no == 1)
				fire_hit.SetActiveRecursively(true); //show the fire prefab
			level1GUI level1 = (level1GUI)Camera.main.GetComponent("level1GUI"); //get level1GUI script
			level1.start_alarm(); //start alarm 
		}
		
		else
		if(hit_no >= max_hit_life )
			StartCoroutine(explode());
		
		
	}
	
	/// <summary>
	/// Two explosions now and a third after 0.2 s; the camera is unparented first so it survives
	/// the Destroy.
	/// </summary>
	public IEnumerator explode()
	{
		rigidbody.velocity=new Vector3(0f,0f,0f); 	
		Camera.main.SendMessage("explosion_sound"); //send a message to class main camera
		Instantiate(big_explosion, transform.position, transform.rotation);
		Instantiate(big_explosion, transform.position, transform.rotation);
		yield return new WaitForSeconds(0.2f);
		Instantiate(big_explosion, transform.position, transform.rotation);
		Camera.main.transform.parent = null; //make the parent null
		Destroy(gameObject);
	}
	
	public IEnumerator stop()
	{
		yield return new WaitForSeconds(1);
		rigidbody.isKinematic = true; //make the jet stop in the air
	}
	
	
	/// <summary>
	/// Sets the pitch factor to 50; after take-off it keeps rising from there toward 85.
	/// </summary>
	public void special_training_turn() //makes jet turned by its own 180 degree
	{
		maxTilt = 50;
	}
}
