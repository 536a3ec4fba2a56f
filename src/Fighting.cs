using UnityEngine;
using System.Collections;

/// <summary>
/// Player guns and paired rail rockets, with the rocket counter and fire button.
/// </summary>
public class Fighting : MonoBehaviour {
	public float native_width = 1280;
	public float native_height = 800;
	public Rect r3;//this is for the right hand side orientation of the rocket
	
	public Transform[] bullet_pos ; //transform position of the bullet temperory storage
	public GameObject beam_prefab; //beam temperory storage
	
	public static bool rocket_launch ;
	public int max_rocket_limit ; //max launcher limit of rocket 
	public Transform rocket_posL;//left rocket
	public Transform rocket_posR;//right rocket
	/// <summary>
	/// cur_rocket is the 1-based number of the next rocket: odd fires the right rail, even the
	/// left.
	/// </summary>
	public int cur_rocket ; //current rocket pair on the screen
	
	
	public GameObject rocket_prefab; //rocket temperory storage
	public GameObject left_rocket; //left rocket temperory storage
	public GameObject right_rocket ; //right rocket temperory storage
	
	/// <summary>
	/// Counts rockets spawned or queued on the rails; a replacement is counted when its predecessor
	/// fires.
	/// </summary>
	public int rocket_placed ; //total rockets fired 
	public GUISkin skin1;
	
	public AudioClip rocket_sound;

	public Texture2D rocket_shower; //rocket image
	public Rect rocket_showerR = new Rect(0,0,0,0); //display no of rockets left
	public GUIStyle fire_rocket_button ;
	public Rect fire_rocketR = new Rect(0,0,100,100); //for the button rect to be shown on screen 
	public GUITexture bulletBtn;
	bool ally_destroyed ; //if ally destroyed no alarm 
	
	public AudioClip bullet_sound;

	public Fighting()
	{
		// Uses the default native size: x = 1280-1280+100 = 100, y = 800-700 = 100.
		r3 = new Rect(native_width-native_width+100,native_height-700,256,256);
	}

	// Use this for initialization
	void Awake()
	{
		cur_rocket = 1 ;
		rocket_placed = 0  ; // initially none of the rockets are placed 
	}
	
	void Start () {
	
		// Start fills at most one rocket per rail; a limit of 1 spawns only the right one, 0
		// spawns none.
		if(rocket_placed < max_rocket_limit )
		{
		right_rocket = (GameObject)Instantiate(rocket_prefab,rocket_posR.position,rocket_posR.rotation);
		right_rocket.transform.parent = rocket_posR;
		rocket_placed++ ;
		}
		if(rocket_placed < max_rocket_limit )
		{
		left_rocket = (GameObject)Instantiate(rocket_prefab,rocket_posL.position,rocket_posL.rotation);
		left_rocket.transform.parent = rocket_posL;
		rocket_placed++ ;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	
	
		if(Input.touchCount > 0)
		{
			// Only the first touch is tested, and only on Began, so each tap fires one beam per
			// bullet_pos.
			if(bulletBtn.HitTest(Input.GetTouch(0).position))
			{
				if(Input.GetTouch(0).phase == TouchPhase.Began)
				{
					audio.PlayOneShot(bullet_sound,1.0f);
					
					for(int i=0 ; i<bullet_pos.Length ; i++)
					{
					GameObject bullet = (GameObject)Instantiate(beam_prefab,bullet_pos[i].transform.position,bullet_pos[i].rotation);
					Beam beam = (Beam) bullet.GetComponent("Beam");
					beam.Go();
					}
				}
			}
		}		
	}
	
	
	void OnGUI(){
		
		
		float width_ratio, height_ratio;
		width_ratio = (Screen.width/native_width);
		height_ratio = (Screen.height/native_height);
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(width_ratio, height_ratio, 1));
		
		if(max_rocket_limit > 0)
		{
			// The counter reads (max_rocket_limit+1)-cur_rocket: with limit 8 it shows 8 before
			// firing and 0 after the eighth rocket.
			GUI.DrawTexture(rocket_showerR,rocket_shower); //Draw Texture
			
			if(max_rocket_limit > 0)
				GUI.Label(new Rect(1190,725,100,70),"  "+((max_rocket_limit+1)-cur_rocket),skin1.customStyles[1]);
			else
				GUI.Label(new Rect(1190,725,100,70),"  "+"0",skin1.customStyles[1]);
		}
		
				// The fire button disappears once cur_rocket passes max_rocket_limit.
				if( cur_rocket <= (max_rocket_limit)) //if the cur rocket is less than max rocket limit 
				if(GUI.Button(fire_rocketR,"",fire_rocket_button))
				{
				rocket_launch = true;
				fire_rocket(); //call function to fire rockets
				}
					
		if(ally_destroyed)
		{
			GUI.Label(new Rect(300,170,120, 60), "Ally Plane has been Destroyed ");
		}
		
	}	

	
	public void fire_rocket()
		{ 
		GameObject rail_rocket = (cur_rocket%2 != 0) ? right_rocket : left_rocket; //the rocket due next; its replacement is counted before it reaches the rail
		if( cur_rocket <= rocket_placed && rail_rocket != null && rail_rocket.transform.parent != null)
		{
			if( cur_rocket%2 != 0) //rockets are placed one after the other , to get the placement of rockets from right to left
			{
				Rocket rocket_script =(Rocket) right_rocket.GetComponent("Rocket"); //get the rocket script of the right hand side rocket
				// Release: enable physics, unparent, nudge 2 units forward off the rail, then
				// enable steering and the trail.
				right_rocket.rigidbody.isKinematic = false;
				right_rocket.transform.parent = null; //make parent object null
				right_rocket.transform.Translate(0,0,2); //move 2 distance forward
				rocket_script.enabled = true; //allow to start rotating
				TrailRenderer trail = (TrailRenderer) right_rocket.GetComponent("TrailRenderer"); //get the Trailrenderer property from rocket
				trail.enabled = true;
				cur_rocket ++;
				
				playSound();
				
				// Counting here means the replacement due in 2 s already counts toward the limit;
				// with limit 8 the seventh shot makes it 9, so no more spawn.
				rocket_placed ++;
				if(rocket_placed  <= max_rocket_limit)
				StartCoroutine(new_right_rocket());
			}
			else
			{
				
				Rocket rocket_script = (Rocket)left_rocket.GetComponent("Rocket"); //get rocket script from left rocket prefab 
				left_rocket.rigidbody.isKinematic = false;
				left_rocket.transform.parent = null; //make parent objecct as null 
				left_rocket.transform.Translate(0,0,2); //move 2 distance forward
				rocket_script.enabled = true;
				TrailRenderer trail = (TrailRenderer) left_rocket.GetComponent("TrailRenderer");
				trail.enabled = true;
				cur_rocket ++;
				
				playSound();
				
				rocket_placed ++;
				if(rocket_placed  <= max_rocket_limit)
				StartCoroutine(new_left_rocket());
			}
		}
		
		}
	
	public IEnumerator new_right_rocket()
	{
		yield return new WaitForSeconds(2);
		right_rocket = (GameObject)Instantiate(rocket_prefab,rocket_posR.position,rocket_posR.rotation);
		right_rocket.transform.parent = rocket_posR; //make it child of its position 
	}

	public IEnumerator new_left_rocket()
	{
		yield return new WaitForSeconds(2);
		left_rocket = (GameObject)Instantiate(rocket_prefab,rocket_posL.position,rocket_posL.rotation);
		left_rocket.transform.parent = rocket_posL;
	}

	/// <summary>
	/// The banner shows for 2 s.
	/// </summary>
	public IEnumerator ally_destroy()
	{
		ally_destroyed = true;
		yield return new WaitForSeconds(2);
		ally_destroyed = false;
	}

	void playSound(){
		audio.PlayOneShot(rocket_sound,1.0f);
	}
	
	/// <summary>
	/// Sets the limit to 8 and spawns up to two rail rockets; cur_rocket is unchanged, so the
	/// counter continues from earlier shots.
	/// </summary>
	public void rocket_set()
	{
		max_rocket_limit = 8;
		if(rocket_placed < max_rocket_limit )
		{
		right_rocket = (GameObject)Instantiate(rocket_prefab,rocket_posR.position,rocket_posR.rotation);
		right_rocket.transform.parent = rocket_posR;
		rocket_placed++ ;
		}
		if(rocket_placed < max_rocket_limit )
		{
		left_rocket = (GameObject)Instantiate(rocket_prefab,rocket_posL.position,rocket_posL.rotation);
		left_rocket.transform.parent = rocket_posL;
		rocket_placed++ ;
		}
		
	}
}
