/*
 * Decides how a mission ends and shows the result. Update counts objects tagged "enemy_jet" and
 * "enemy_ship" every frame and writes their total to game_control.level_mission. FixedUpdate
 * checks, in order, for a lost jet, a lost ship, or no enemies left after take-off once any were
 * seen. The first match sets the status text, clears the shared take-off, landing and mission
 * flags, sets called so nothing fires twice, and starts the restart coroutine. restart switches
 * off the HUD, radar and fighting, stages the damage and result labels with delays, derives the
 * rank and sets gameend, which OnGUI uses to show the end screen.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

[System.Serializable]
public class level_status : MonoBehaviour
{
    float native_width = 1280;
    float native_height = 800;

	public GameObject jet_obj;
	public GameObject ship_obj;
	public GUIText display_status;
	public bool called;
	Vector3 trans;
	int ship_count=0;
	public Texture2D enemy_ship;
	public Rect enemy_shipR = new Rect(0,633.4f,150,86);
	int jet_count=0;
	public Texture2D enemy_jet;
	public Rect enemy_jetR = new Rect(0,733,100,86);
	public GUISkin skin1;
	public GUIText display_rank;
	public GUIText display_damage;
	bool is_finish=false;
	string rank;
	public string display_status_str;
	string display_damage_str;
	public GameObject way_point;
	public Blur cam_com1=null;
	bool flag_win = false;
	bool condition=false;
	bool damage=false;
	
	// Games end button mess
	public GUIStyle menu;
	public Rect menuR = new Rect(0,0,250,100);	
	public GUIStyle fb;
	Rect fbR = new Rect(532.5f,415,250,100);
	
	public bool gameend = false;
    public GameObject fb_obj;
	
	public Rect label_damageR = new Rect(0,0, 100, 100);
	public Rect label_conditionR = new Rect(0,0, 100, 100);
	public Rect label_rankR = new Rect(0,0, 100, 100);
	
	public bool is_ads=false;

    public virtual void Awake()
    {
		cam_com1=(Blur)GameObject.FindGameObjectWithTag("MainCamera").GetComponent("Blur");

		is_ads=false;

		
		// PlayerPrefs returns 0 for a missing key, so a first run starts stored progress at 1.
		if (PlayerPrefs.GetInt("level_locker")==0)
			PlayerPrefs.SetInt("level_locker",1);
        fb_obj = GameObject.Find("fb");
    }
	public virtual void  Update (){
		


		Array enemy_jets = new Array((IEnumerable)GameObject.FindGameObjectsWithTag("enemy_jet"));//enemy jet count
		jet_count= enemy_jets.length;
		Array enemy_ships = new Array((IEnumerable)GameObject.FindGameObjectsWithTag("enemy_ship"));// enemy ship count
		ship_count = enemy_ships.length;
				
		System.Array all_go_array = enemy_jets.Concat( enemy_ships ).ToBuiltin( typeof(GameObject));
	    game_control.level_mission=all_go_array.Length;		
		
		
		// flag_win turns on once any enemy has been counted, so frames before enemies exist cannot
		// end the mission as a success.
		if (flag_win == false && game_control.level_mission >0)// To check if desired objects are distroyed and if it is not empty.
			flag_win = true;
	
	}
	public virtual void  FixedUpdate (){ 

		if (jet_obj == null && called == false)  // If jet is distroyed
		{
			display_status_str ="Mission Failed"; 
			display_damage_str = "Your Jet Has Been Distroyed";
			
			PlayerControls.take_off = false;
			PlayerControls.allow_landing=false;
			game_control.level_mission = 0;
			game_control.level_land=false;
		
			called = true;
			StartCoroutine(restart());
		
		}
		else if (ship_obj == null && called == false)  // If ship is distroyed
		{
	 		display_status_str="Mission Failed";
			display_damage_str = "Your Ship Has Been Distroyed";
		
			PlayerControls.take_off = false;
			PlayerControls.allow_landing = false;
			game_control.level_mission = 0;
			game_control.level_land=false;
			called = true;
			
			StartCoroutine(restart());
			
		}
		else if (game_control.level_mission == 0 && called == false && PlayerControls.take_off ==true && flag_win == true)//If desired objects are distroyed
		{
			display_status_str="Mission Successful" ;
					
			PlayerControls.take_off = false;
			PlayerControls.allow_landing = false;	
			game_control.level_mission = 0;
			game_control.level_land=false;
			called = true;
			
			// Levels above 24 are shifted down one and level 24 unlocks nothing; for example,
			// finishing level 26 with level_locker at 25 gives level_lock 25 and stores 26.
			int level_lock = game_control.level;
			
			if (game_control.level > 24)
				level_lock--;
			
			if (level_lock >= PlayerPrefs.GetInt("level_locker") && game_control.level != 24 && PlayerPrefs.GetInt("level_locker") <= 29)
				PlayerPrefs.SetInt("level_locker",level_lock+1);
			
			// jet_obj is non-null here, since a missing jet is caught by the first branch while
			// called is false.
			Crosshair crosshair= (Crosshair)jet_obj.GetComponent("Crosshair");
			if (crosshair != null)
				crosshair.enabled = false;
		
		
		// The gui counters advance only up to their caps, and next_mission_value only when it is
		// already non-zero.
		if (gui.sea_mission && gui.next_sea_value < 11)
				gui.next_sea_value += 1;
		if (gui.land_mission && gui.next_land_value < 6)
				gui.next_land_value += 1;
		if (gui.coming_soon && gui.next_mission_value != 0)
				gui.next_mission_value += 1;
		
			StartCoroutine(restart());


		}
				
	}
	
	/// <summary>
	/// Runs once per outcome; way_point must be assigned and the scene's main camera must exist.
	/// </summary>
	public virtual IEnumerator  restart (){
		
        way_point.active = false;
		
		GameObject cam_object = GameObject.FindGameObjectWithTag("MainCamera");
		level1GUI level1 = (level1GUI)cam_object.GetComponent("level1GUI");

		if (level1 != null)
			level1.enabled = false;
		
		Radar radar_obj = (Radar)cam_object.GetComponent("Radar");
		if (radar_obj != null)
			radar_obj.enabled = false;
		
		if (jet_obj!=null)
		{
			Fighting fight_obj = (Fighting)jet_obj.GetComponent("Fighting");
			if (fight_obj != null)
				fight_obj.enabled = false;
		}
		
		// Only the failure branches set display_damage_str, so a failure shows its damage text for
		// 2 seconds after a 1-second wait and reaches the results 5 seconds in, while a success
		// reaches them after 2.
		if (display_damage_str != null)
		{
			yield return new WaitForSeconds(1);
			damage=true;
			yield return new WaitForSeconds(2);
			damage=false;
		}
		
		is_finish = true;	
		
		yield return new WaitForSeconds(2);
		
		if (jet_obj != null)
			jet_obj.transform.rotation = Quaternion.Euler(0,0,0);
		
		// Rank follows groups of four levels: level_locker 9 gives (9 - 1) / 4 = 2, Flight
		// Lieutenant; values above 32 leave rank null.
		if ((PlayerPrefs.GetInt("level_locker")-1)/4 == 0)
			rank = "Officer Cadet";
		else if ((PlayerPrefs.GetInt("level_locker")-1)/4 == 1)
			rank = "Pilot Officer";
		else if ((PlayerPrefs.GetInt("level_locker")-1)/4 == 2)
			rank = "Flight Lieutenant";
		else if ((PlayerPrefs.GetInt("level_locker")-1)/4 == 3)
			rank = "Squadron Leader";
		else if ((PlayerPrefs.GetInt("level_locker")-1)/4 == 4)
			rank = "Wing Commander";
		else if ((PlayerPrefs.GetInt("level_locker")-1)/4 == 5)
			rank = "Group captain";
		else if ((PlayerPrefs.GetInt("level_locker")-1)/4 == 6)
			rank = "Air commodore";
		else if ((PlayerPrefs.GetInt("level_locker")-1)/4 == 7)
			rank = "Air Vice-Marshal";
		
		if (cam_com1 != null)
			cam_com1.enabled = true;
		

		condition=true;
		gameend=true;
	}
	
	public virtual void  OnGUI (){
	
	float ratio_width = Screen.width/native_width;
	float ratio_height = Screen.height/native_height;

	GUI.matrix = Matrix4x4.TRS (new Vector3(0,0,0), Quaternion.identity, new Vector3(ratio_width,ratio_height, 1));		

		
		// Enemy counters are hidden once the results phase starts.
		if (jet_count > 0 && !is_finish)
		{
			GUI.DrawTexture(enemy_jetR, enemy_jet);
			GUI.Label(new Rect(135,720 ,100,70), "  "+jet_count, skin1.customStyles[7]);
		}
		if (ship_count > 0 && !is_finish)
		{
			GUI.DrawTexture(enemy_shipR, enemy_ship);
			GUI.Label(new Rect(135,640 ,100,70), "  "+ship_count, skin1.customStyles[6]);

		}
		
		if (damage == true)
			GUI.Label(label_damageR, display_damage_str, skin1.customStyles[0]);
		if (condition == true)
		{
			GUI.Label(label_conditionR, display_status_str, skin1.customStyles[10]);
			GUI.Label(label_rankR, rank, skin1.customStyles[11]);
		}
		
		if (gameend == true)
		{
		
			if (!is_ads)  //the interstitial ad is created only once:
			{
			    GameObject admob = new GameObject();
		        admob.AddComponent("AdmobInterstitial");
		        is_ads = true;
			}
			
			// On the end screen, releasing Escape loads scene 0.
			if(Input.GetKeyUp(KeyCode.Escape))
				Application.LoadLevel(0);
		}
		
	}
}
