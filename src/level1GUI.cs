/*
 * Runs the flight HUD for the player's jet. Update turns the jet's height into an altitude and a
 * per-frame speed figure, counts frames spent at 7000 m or higher and times the alarm cool-down.
 * OnGUI draws the altitude, warnings, the pause menu, a land button and the level-24 enemy count
 * in a 1280x800 layout scaled to the screen. Pausing zeroes the time scale and calls inactive_all,
 * which disables the waypoint, fighting, radar, level status and tagged enemies. Resuming calls
 * active_all, which relies on the enemy list that inactive_all stored in gos. Static flags on this
 * class, PlayerControls and game_control tie it to other scripts.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

[System.Serializable]
public class level1GUI : MonoBehaviour
{
	public float native_width = 1280;
	public float native_height = 800;
	
	public Rect r1;
	public Rect r2;

	public int height;
	public int speed;
	public Transform jet_transform;
	public GameObject jet_obj;

	public GUISkin skin1;
	float start_height;
	public int jet_velocity;
	public Vector3 previous_position;

	public static bool in_range = false;
	public static bool start_level = false;
	public GUIStyle style1;

	bool enemy_missile_coming = false;
	public Texture cam_tex;
	
	bool high_pressure = false;
	int high_pressure_count = 0;

	public AudioClip alarm_audio;
	bool alarm_starter = true;
	int alarm_timer=0;
	public GameObject extend_explosion;
	

	public GUIStyle pauseBtn;
	public bool showPause = false;
	public bool pauseBtnCond = true;	public GUIStyle resumeBtn;
	public Rect resumeBtnR = new Rect(0,0,0,0);
	public GUIStyle restartBtn;
	public Rect restartBtnR = new Rect(0,0,0,0);	public GUIStyle MenuBtn;
	public Rect MenuBtnR = new Rect(0,0,0,0);
	// Level Four variables
	public Texture2D enemy_ship;
	public Rect enemy_shipR = new Rect(0,0,0,0);
	public GameObject[] gos;
	
	GameObject stat_obj;
	public bool flag_back=false; 		  
    public GameObject way_point_obj;

    public level1GUI()
    {
        // Both rects start at (100, 100), since native_width cancels out and 800 minus 700 is 100.
        r1 = new Rect(native_width - native_width + 100, native_height - 700, 256, 256);
        r2 = new Rect(native_width - native_width + 100, native_height - 700, 100, 50);
    }

    public virtual void Awake()
    {
        // Static fields keep their values across scene loads, so start_level is reset here.
        start_level = false;
        height = 0;
        start_height = jet_transform.transform.position.y;
        stat_obj = GameObject.FindGameObjectWithTag("level_stat");
    }
	public virtual void  OnGUI (){		
		
		// Screen.width is divided by a float, so a 1920x1200 screen gives a ratio of 1.5 on each
		// axis and the 1280x800 layout is stretched to fill it.
		float ratio_width = Screen.width/native_width;
		float ratio_height = Screen.height/native_height;

		GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0),Quaternion.identity,new Vector3(ratio_width,ratio_height,1));		
		GUI.skin = skin1;
		if (height > 70)
			GUI.Label(new Rect(25,150 ,100,60), "Altitude "+height+" m", skin1.customStyles[8]);
		else {
			GUI.Label(new Rect(25,150 ,100,60), "Altitude "+height+" m", skin1.customStyles[2]);
			
			// At 70 m or lower after take-off, the alarm sounds, at most once per cool-down.
			if (PlayerControls.take_off)
				start_alarm ();
		}
		
		
		if (in_range) {
			style1.normal.textColor = Color.red;
			GUI.Label(new Rect (400 ,170, 120, 60), "Alarm: ", style1);
		}

        // pauseBtnCond is false while the pause menu shows, so the pause button and Escape are
        // ignored until resume or a reload sets it back.
        if (pauseBtnCond)
            if (GUI.Button(new Rect(5,5,100,100),"",pauseBtn)||(Input.GetKeyDown(KeyCode.Escape)))
			{
				// A time scale of 0 freezes physics and the pressure count in Update. Every exit
				// path below sets it back to 1.
				Time.timeScale=0;
				AudioListener.pause = true;
                inactive_all();
				showPause=true;
			}
		
		if (showPause)
		{
            pauseBtnCond = false;
			if (GUI.Button(resumeBtnR,"",resumeBtn)) 
			{
				Time.timeScale=1;
				active_all();
				AudioListener.pause = false;
				showPause=false;
				pauseBtnCond = true;
			}
			
			if(GUI.Button(restartBtnR,"",restartBtn))
			{
				Time.timeScale=1;
				AudioListener.pause = false;
				pauseBtnCond = true;
				game_control.level_mission=0;
				
				if (game_control.level != 24)//specially for third jet level.
					PlayerControls.take_off=false;
									// in_range is static and would otherwise survive the reload.
									in_range = false;
				
				Application.LoadLevel(Application.loadedLevel);
			}
			
			if(GUI.Button(MenuBtnR,"", MenuBtn))
			{
				Time.timeScale=1;
				pauseBtnCond = true;
				AudioListener.pause = false;

				
				if (game_control.level != 24)//specially for third jet level.
					PlayerControls.take_off=false;
				
				Application.LoadLevel (0);
			}
		}
		
		if (game_control.level_land == true)
		{
			if (GUI.Button (new Rect(300,700,100, 100), "Land"))
				PlayerControls.allow_landing=true;
		}
		
		//Four-level
		
		
		if (game_control.level == 24 && game_control.level_mission > 0)
		{
			GUI.DrawTexture(enemy_shipR, enemy_ship);
			GUI.Label(new Rect(135,640 ,100,70), "= "+game_control.level_mission, skin1.customStyles[1]);
		}
		
		
		if (high_pressure)
		{
			GUI.Label(new Rect(25,250 ,100,100), "Too much Air Pressure, get Down immediately!", skin1.customStyles[2]);
			start_alarm();
			// At 7000 m or higher, the counter increases once per unpaused frame in Update. After
			// 200 frames, the jet explodes.
			if (high_pressure_count >= 200 && jet_obj!=null)
				jet_obj.SendMessage("explode");        
		}
		
		
	}
	
	public virtual void  Update (){

		
		if (jet_transform!=null)
		{	
			// Altitude is ten times the world height, truncated; y = 700 gives 7000 m, the
			// high-pressure limit.
			height = (int)(jet_transform.position.y*10);
			// Speed is the distance moved since the last frame times 1000, so it depends on frame
			// rate.
			jet_velocity = (int) ((jet_transform.position - previous_position).magnitude*1000);
			previous_position = jet_transform.position;
		}
		if (height >= 7000)
		{
			high_pressure = true;
			if (Time.timeScale > 0)
				high_pressure_count += 1;
		}
		else
		{
			high_pressure = false;
			high_pressure_count=0;
		}
				// After an alarm plays, it stays muted for 250 frames before start_alarm can play
				// it again.
				if (alarm_starter == false)
		{
			alarm_timer += 1;
			if (alarm_timer == 250)
			{
				alarm_timer=0;
				alarm_starter = true;
			}
		}	
	}
	
	public virtual void  enemy_missile (){
		enemy_missile_coming = true;
	}
	
	public virtual void  start_alarm (){
		if (alarm_starter)
		{
			alarm_starter = false;
			audio.PlayOneShot(alarm_audio,0.5f);
		}
	}
	
	public virtual void  extend_fire (Vector3 locate){
		Instantiate (extend_explosion, locate, Quaternion.identity);
	}
	
	/// <summary>
	/// jet_obj must be set and a main camera must exist, since both are used here without a null
	/// check.
	/// </summary>
	public virtual void  inactive_all (){
        if (way_point_obj != null)
            way_point_obj.active = false;

        Fighting fight_obj = (Fighting)jet_obj.GetComponent("Fighting");
		if (fight_obj != null)
			fight_obj.enabled = false;
		
		Radar radar_obj = (Radar)Camera.main.GetComponent("Radar");
		if (radar_obj != null)
			radar_obj.enabled = false;
		
		if (PlayerControls.take_off && stat_obj != null)
		{
			level_status status = (level_status)stat_obj.GetComponent("level_status");
			status.enabled = false;
		}
		
		// setting enemy gameobjects to false
		Array enemy_jets = new Array((IEnumerable)GameObject.FindGameObjectsWithTag("enemy_jet"));

        Array enemy_ships = new Array((IEnumerable)GameObject.FindGameObjectsWithTag("enemy_ship"));



        // Deactivated objects are not found by tag lookup, so this array is the only record
        // active_all uses to re-enable the enemies.
        gos = (GameObject[])enemy_jets.Concat( enemy_ships ).ToBuiltin( typeof(GameObject));
				
		if (gos != null)
		{
			foreach (GameObject enemy in gos)			
				enemy.active = false;
		}
		
	}
	
	public virtual void  active_all (){
		if (gos != null)
		{
			foreach (GameObject enemy in gos)
				enemy.active = true;
		}
		if (way_point_obj != null)
            way_point_obj.active = true;

		// Radar and level_status come back only after take-off, so before take-off the radar stays
		// off after a pause.
		if (PlayerControls.take_off)
		{
			Radar radar_obj = (Radar)Camera.main.GetComponent("Radar");
			if (radar_obj != null)
				radar_obj.enabled = true;
			
			if (stat_obj != null)
			{
				level_status status = (level_status)stat_obj.GetComponent("level_status");
				status.enabled = true;
			}
			
			
		}
		Fighting fight_obj = (Fighting)jet_obj.GetComponent("Fighting");
		if (fight_obj != null)
			fight_obj.enabled = true;

	}
}
