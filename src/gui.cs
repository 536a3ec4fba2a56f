/*
 * Draws the main menu with Unity's immediate-mode GUI at a fixed 1280x800 design size: a rank
 * header, a jet picker, a three-way mission carousel and, once a mission type is opened, a
 * sideways-scrolling strip of level shields. Awake reads saved progress from PlayerPrefs, mainly
 * level_locker, to pick the rank text and its layout, and Start restores the two mute toggles.
 * Update eases each strip's offset toward the page chosen by the arrow buttons, and OnGUI draws
 * whichever screen the static mode flags select. Clicking an unlocked shield writes the chosen
 * level into static fields of other game classes and loads its scene. Escape closes a strip, or on
 * the main screen starts an ad and quits, and flag_exit keeps one key press from doing both.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Every Rect here is in 1280x800 design units, because OnGUI scales the GUI matrix to the real
/// screen, so Rects set in the Inspector must use those units too.
/// </summary>
public class gui : MonoBehaviour {
	/// <summary>
	/// This is the reference resolution. OnGUI divides the screen size by these values to get its
	/// scale factors.
	/// </summary>
	public float native_width = 1280;
	public float native_height = 800;
	public Rect r2 = new Rect(0, 0, 0, 0);
	public Rect testingR = new Rect(0, 0, 100, 75);
	public Rect testingR2 = new Rect(0, 0, 100, 75);
	public Texture2D background;
	public Texture2D shieldBack;
	public Rect shieldBackR=new Rect(0, 0, 0, 0);
	public Texture2D shieldBack2;
	public Rect shieldBack2R=new Rect(0, 0, 0, 0);
	public GUIStyle NextBtn;
	public Rect NextBtnR = new Rect(0, 0, 0, 0);
	public Rect NextBtnR2 = new Rect(0, 0, 0, 0);
	public GUIStyle PrevBtn;
	public Rect PrevBtnR= new Rect(0, 0, 0, 0);
	public Rect PrevBtnR2 = new Rect(0, 0, 0, 0);
	public GUIStyle shield_sea_level;
	public Rect shield_sea_levelR = new Rect(0, 0, 0, 0);
	public GUIStyle shield_land_level;
	public GUIStyle shield_coming_level;
	/// <summary>
	/// The main screen sets each of these flags, and it is drawn only while all three are false.
	/// This class therefore sets at most one at a time. Being static, they keep their values across
	/// scene loads, so coming back to this scene shows whichever strip was open last.
	/// </summary>
	public static bool sea_mission=false;
	public static bool land_mission = false;
	public static bool coming_soon = false;
	public GUIStyle shield_sea_mission;
	/// <summary>
	/// This is the sea strip's page index, 0 to 11. Update eases i toward 400 times this value, and
	/// 400 is the distance between neighbouring shields.
	/// </summary>
	[System.NonSerialized]
	public static float next_sea_value=0;
	/// <summary>
	/// This offset is subtracted from the x of every sea shield and label. It trails
	/// next_sea_value*400.
	/// </summary>
	float i = 0;
	public GUIStyle button_back;
	/// <summary>
	/// This is the desert strip's page index, 0 to 6. The offset j follows it in the same way.
	/// </summary>
	[System.NonSerialized]
	public static float next_land_value=0;
	float j = 0;
	public GUIStyle land_shield;
	/// <summary>
	/// This is the war zone strip's page index, 0 to 4. The offset k follows it in the same way.
	/// </summary>
	[System.NonSerialized]
	public static float next_mission_value = 0;
	float k = 0;
	public GUIStyle new_mission_shield;
	public GUISkin skin1;
	public Texture2D shieldlongBack;
	/// <summary>
	/// The carousel shows the remainder of this value by 3: 0 is sea, 1 is desert, 2 is war zone.
	/// Awake seeds it from mission_prefs, which the mission shield buttons write.
	/// </summary>
	float mission_shower;
	float mission_xValue;
	public Texture2D locked_texture;
	string rank;
	public Rect rank_rect=new Rect(496,125,120,120);
	public Texture2D wing_texture;
	public Rect wing_r=new Rect(0,0,100,75);
	public Rect wing_l=new Rect(0,0,0,0);

	public GUIStyle exit_button;
	public GUIStyle training_button;
	public Texture2D jet1_tex;
	public Rect jet1_texR=new Rect(0,0,0,0);
	public Texture2D jet2_tex;
	public Rect jet2_texR=new Rect(0,0,0,0);
	/// <summary>
	/// This is the jet carousel position, where 1 shows the first jet and 0 the second. Awake seeds
	/// it from jet_at_selection, so a saved 2 shows the second jet through 2 % total_jet == 0, and
	/// the first arrow press brings it back into 0..1.
	/// </summary>
	int jet_at_point=1;
	int total_jet=2;
	public Rect jet1_labelR = new Rect(0, 0, 0, 0);
	public Rect jet2_labelR = new Rect(0, 0, 0, 0);
	public Rect sea_mission_labelR = new Rect(217, 238, 100, 100);
	public Rect land_mission_labelR = new Rect(217, 238, 100, 100);
	public Rect coming_soon_labelR = new Rect(217, 238, 100, 100);
	/// <summary>
	/// Awake sets these per rank. They place the rank title and the two wing images.
	/// </summary>
	Rect rank_rect_final = new Rect(0, 0, 100, 70);
	Rect wingr_final = new Rect(0, 0, 100, 70);
	Rect wingl_final = new Rect(0, 0, 100, 70);
	public GUIStyle MusicStyle;
	public Rect MusicR=new Rect(0,0,0,0);
	public bool isMusicMute;
	
	public GUIStyle AudioStyle;
	public Rect AudioR=new Rect(0,0,0,0);
	public bool isAudioMute;
	public AudioClip main_audio;

	public Rect planeLockedR=new Rect(0,0,0,0);
	public Texture2D locked_level;
	public Texture2D desert_lock;
	public Rect desert_lockR=new Rect(245.8f,285,214,315);
	public Texture2D land_lock;
	public Rect land_lockR=new Rect(245.8f,285,214,315);
	public Texture2D sea_mission_lock;
	public Texture2D desert_level_lock;
	public Texture2D new_mission_lock;
	public GUIStyle more_fun;
	public Rect more_funR=new Rect(0,0,250,60);
	
	public Texture2D jet_lock;
	public Rect jet_lockR=new Rect(0,0,70,90);
	
	/// <summary>
	/// This flag gates Escape on the main screen. An open strip clears it on every pass, and
	/// exit_caller sets it again 0.5 s after a strip closes.
	/// </summary>
	public bool flag_exit=true;

	public bool isZoneAdAvailable = false;
	public float x;
	public GUIStyle likeus;
	public GUIStyle rateus;
	public GUIStyle signin;
	public GUIStyle signedin;
	public Rect likeusR=new Rect(0,0,250,100);
	public Rect rateusR=new Rect(0,0,250,100);
	public Rect signinR=new Rect(0,0,250,100);
	public Rect signedinR=new Rect(0,0,250,100);
	public Rect trainR=new Rect(0,0,250,100);

	/// <summary>
	/// Runs before Start and the first OnGUI. It fixes landscape orientation, keeps the screen on,
	/// seeds both carousels from saved keys and chooses the rank header.
	/// </summary>
	public void Awake(){

		Screen.orientation = ScreenOrientation.LandscapeLeft; 
		flag_exit=true;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// A missing key reads as 0, so a first run opens the carousel on the sea missions.
		mission_shower = PlayerPrefs.GetInt ("mission_prefs");
		// A missing key reads as 0, so on a first run the saved jet defaults to 1, the first jet,
		// before it is read back.
		if(PlayerPrefs.GetInt("jet_at_selection")==0)PlayerPrefs.SetInt ("jet_at_selection",1);
		jet_at_point=PlayerPrefs.GetInt ("jet_at_selection");
		PlayerControls.take_off=false;
		// Integer division groups progress into ranks of four levels. level_locker 1 to 4 gives 0,
		// 5 to 8 gives 1, and 9 gives 2. A fresh save reads 0, and (0-1)/4 truncates toward zero
		// to 0, so it also gets the first rank. Each branch reads the key again, so changing the
		// group size means editing all nine conditions.
		if((PlayerPrefs.GetInt("level_locker")-1)/4==0){
			rank_rect_final = new Rect(507-64.5f,115,120,120);
			// The negative width makes this rect run leftward from x 924.3 to 824.3. The left
			// wing's rect runs rightward from 319.3.
			wingr_final = new Rect(1155-230.7f, 118.2f, -100, 75);
			wingl_final = new Rect(399-79.7f, 118.2f, 100, 75);
			rank="Officer Cadet";
		}
		else if((PlayerPrefs.GetInt("level_locker")-1)/4==1){
			rank_rect_final = new Rect(507-54.18f,115,120,120);
			wingr_final = new Rect(1155-230.70f, 118.2f, -100, 75);
			wingl_final = new Rect(399-79.7f, 118.2f, 100, 75);
			rank="Pilot Officer";
		}
		else if((PlayerPrefs.GetInt("level_locker")-1)/4==2){
			rank_rect_final = new Rect(507-95.9f,115,120,120);
			wingr_final = new Rect(1155-177.5f, 118.2f, -100, 75);
			wingl_final = new Rect(399-114, 118.2f, 100, 75);
			rank="Flight Lieutenant";
		}
		else if((PlayerPrefs.GetInt("level_locker")-1)/4==3){
			rank_rect_final = new Rect(507-82.9f,115,120,120);
			wingr_final = new Rect(1155-165.2f, 118.2f, -100, 75);
			wingl_final = new Rect(399-107.6f, 118.2f, 100, 75);
			rank="Squadron Leader";
		}
		else if((PlayerPrefs.GetInt("level_locker")-1)/4==4){
			rank_rect_final = new Rect(507-82.5f,115,120,120);
			wingr_final = new Rect(1155-184.5f, 118.2f, -100, 75);
			wingl_final = new Rect(399-105.9f, 118.2f, 100, 75);
			rank="Wing Commander";
		}
		else if((PlayerPrefs.GetInt("level_locker")-1)/4==5){
			rank_rect_final = new Rect(507-61.5f,115,120,120);
			wingr_final = new Rect(1155-230.7f, 118.2f, -100, 75);
			wingl_final = new Rect(399-79.7f, 118.2f, 100, 75);
			rank="Group captain";
		}
		else if((PlayerPrefs.GetInt("level_locker")-1)/4==6){
			rank_rect_final = new Rect(507-64.5f,115,120,120);
			wingr_final = new Rect(1155-225.7f, 118.2f, -100, 75);
			wingl_final = new Rect(399-79.7f, 118.2f, 100, 75);
			rank="Air commodore";
		}
		else if((PlayerPrefs.GetInt("level_locker")-1)/4==7){
			// From this rank on, the badge rect shrinks to 100x75 and moves down to y 128.4, and
			// the wing rects use different y values.
			rank_rect_final = new Rect(507-90.2f,128.4f,100,75);
			wingr_final = new Rect(1155-177.2f, 112.6f, -100, 75);
			wingl_final = new Rect(399-107.6f, 110.3f, 100, 75);
			rank="Air Vice-Marshal";
		}
		else if((PlayerPrefs.GetInt("level_locker")-1)/4==8){
			rank_rect_final = new Rect(507-108.2f,128.4f,100,75);
			wingr_final = new Rect(1155-177.2f, 112.6f, -100, 75);
			wingl_final = new Rect(399-118.6f, 110.3f, 100, 75);
			rank="Air Chief Marshal";
		}
	}
	
	/// <summary>
	/// Each offset closes 20 percent of its remaining gap per frame, so scrolling speed depends on
	/// the frame rate. For example, when next_sea_value goes from 0 to 1 the target is 400, and i
	/// then takes the values 80, 144, 195.2 and so on toward 400.
	/// </summary>
	void Update() {
		if(i!=next_sea_value*400){
			i=Mathf.Lerp(i,next_sea_value*400,0.2f);
		}
		if(j!=next_land_value*400)
			j=Mathf.Lerp(j,next_land_value*400,0.2f);
		if(k!=next_mission_value*400)
			k=Mathf.Lerp(k,next_mission_value*400,0.2f);
	}
	/// <summary>
	/// A saved "yes" means muted. The button's normal look is replaced by its active look when
	/// muted and by its focused look otherwise, so the idle button shows the state. Only this
	/// class's flags are set here; GameManager's flags change only when a button is clicked.
	/// </summary>
	void Start(){
		if(PlayerPrefs.GetString("Music")=="yes"){
			isMusicMute=true;
			MusicStyle.normal=MusicStyle.active;
		}
		else{
			isMusicMute=false;
			MusicStyle.normal=MusicStyle.focused;
		}
		if(PlayerPrefs.GetString("Audio")=="yes"){
			isAudioMute=true;
			AudioStyle.normal=AudioStyle.active;
		}
		else{
			isAudioMute=false;
			AudioStyle.normal=AudioStyle.focused;
		}
	}
	
	/// <summary>
	/// Unity calls this once per GUI event, several times a frame, so everything is redrawn and
	/// every button re-tested on each pass. The matrix set first makes all the rects below
	/// design-unit values.
	/// </summary>
	void OnGUI () {
		// On a 1920x1080 screen rx is 1.5 and ry is 1.35. The layout is stretched to fill the
		// screen and is distorted when the aspect ratio differs from the design's 16:10.
		float rx = Screen.width/native_width;
		float ry = Screen.height/native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
		
		GUI.DrawTexture(r2,background);
		// A click flips the mute state and keeps three copies in step: this class's flag, the
		// Music key and GameManager.isMusicMute.
		if(GUI.Button(MusicR,string.Empty,MusicStyle)){
			Camera.main.SendMessage ("Click");
			if(!isMusicMute){
				MusicStyle.normal=MusicStyle.active;
				isMusicMute=true;
				PlayerPrefs.SetString("Music","yes");
				GameManager.isMusicMute=true;
			}
			else{
				MusicStyle.normal=MusicStyle.focused;
				isMusicMute=false;
				PlayerPrefs.SetString("Music","no");
				GameManager.isMusicMute=false;
			}
		}
		// This is the same toggle for sound effects. It uses the Audio key and
		// GameManager.isSoundMute.
		if (GUI.Button (AudioR, string.Empty, AudioStyle)) {
			Camera.main.SendMessage ("Click");
			if(!isAudioMute){
				AudioStyle.normal=AudioStyle.active;
				GameManager.isSoundMute=true;
				PlayerPrefs.SetString("Audio","yes");
				
				isAudioMute=true;
			}
			else{
				AudioStyle.normal=AudioStyle.focused;
				isAudioMute=false;
				PlayerPrefs.SetString("Audio","no");
				GameManager.isSoundMute=false;
			}
		}

		// customStyles[4] here and customStyles[3] below index the skin's custom style array, so
		// skin1 needs at least five custom styles.
		GUI.Label(rank_rect_final,rank,skin1.customStyles[4]);
		GUI.DrawTexture (wingr_final, wing_texture);
		GUI.DrawTexture (wingl_final, wing_texture);
		// The main screen is drawn only while no mission strip is open.
		if (sea_mission==false&&land_mission==false&&coming_soon==false) {
			GUI.DrawTexture(shieldBackR,shieldBack);
			GUI.DrawTexture(shieldBack2R,shieldBack2);
			if(GUI.Button(likeusR,string.Empty,likeus)){
				Camera.main.SendMessage ("Click");
				Application.OpenURL("https://www.facebook.com/examplegamestudio");
			}
			// mission_shower 2 plus Next gives 3, and the remainder by 3 brings it back to 0. Prev
			// from 0 wraps to 2. Because of the else-if, only one arrow can act in a pass.
			if (GUI.Button (NextBtnR, string.Empty, NextBtn)) {			
				Camera.main.SendMessage ("Click");
				mission_shower++;
				mission_shower%=3;
				
			} else if (GUI.Button (PrevBtnR, string.Empty, PrevBtn)) {	
				Camera.main.SendMessage ("Click");
				if(mission_shower>0)mission_shower--;
				else if(mission_shower==0)mission_shower=2;
				
			}
			// Escape quits only from the main screen and only while flag_exit is set. A strip
			// clears the flag, so the same key release that closed a strip cannot also start the
			// exit.
			if (Input.GetKeyUp (KeyCode.Escape)&&flag_exit&&sea_mission==false&&land_mission==false&&coming_soon==false)
				showAdAndExit();
			// The jet picker reuses the mission arrow styles at its own rects. With total_jet at
			// 2, Next alternates between 0 and 1, and Prev from 0 wraps to 1.
			if (GUI.Button (NextBtnR2, string.Empty, NextBtn)) {			
				Camera.main.SendMessage ("Click");
				jet_at_point++;
				jet_at_point%=total_jet;
				
			} else if (GUI.Button (PrevBtnR2, string.Empty, PrevBtn)) {	
				Camera.main.SendMessage ("Click");
				if(jet_at_point==0)jet_at_point=total_jet-1;
				else if(jet_at_point>0)jet_at_point--;
				
			}
			// The choice is saved on every pass that shows an available jet, so the key follows
			// the carousel at once. The second jet is saved as 2 only when level_locker is at
			// least 15. Below that the lock image is drawn and the key keeps its last value.
			if(jet_at_point%total_jet==1){
				GUI.Label(jet1_labelR,"MiG",skin1.customStyles[3]);
				GUI.DrawTexture (jet1_texR, jet1_tex);
				PlayerPrefs.SetInt("jet_at_selection",1);
			}
			else if(jet_at_point%total_jet==0){
				if(PlayerPrefs.GetInt("level_locker")>=15){
					GUI.Label(jet2_labelR,"Su-35",skin1.customStyles[3]);
					GUI.DrawTexture (jet2_texR, jet2_tex);
					GUI.DrawTexture (planeLockedR,locked_level);
					PlayerPrefs.SetInt("jet_at_selection",2);
				}
				else{
					GUI.DrawTexture (jet2_texR, jet2_tex);
					GUI.DrawTexture(jet_lockR,jet_lock);
				}
			}
			// The shield opens the sea strip and saves 0 as the mission type, so the next Awake
			// reopens the carousel on sea.
			if (mission_shower%3 == 0) {			
				GUI.Label(sea_mission_labelR,"SEA BATLLE",skin1.customStyles[3]);
				if (GUI.Button (new Rect (245.8f, 285, 214, 315), string.Empty, shield_sea_level)) {		
					Camera.main.SendMessage ("Click");
					PlayerPrefs.SetInt ("mission_prefs", 0);
					sea_mission = true;
				}
			}
			if (mission_shower%3 == 1) {	
				GUI.Label(land_mission_labelR,"DESERT COMBAT",skin1.customStyles[3]);
				// Desert opens at level_locker 15, the level after the 14 sea levels. Below that
				// only a lock image is drawn and there is no button to click.
				if(PlayerPrefs.GetInt("level_locker")>=15){
					if (GUI.Button (new Rect (245.8f, 285, 214, 315), string.Empty, shield_land_level)) {		
						Camera.main.SendMessage ("Click");
						PlayerPrefs.SetInt ("mission_prefs", 1);
						land_mission = true;
					}
				}
				else{
					GUI.DrawTexture(desert_lockR,desert_lock);
				}
			}
			if (mission_shower%3 == 2) {	
				GUI.Label(coming_soon_labelR,"WAR ZONE",skin1.customStyles[3]);
				// War zone needs level_locker 24. Below that only its lock image is drawn.
				if(PlayerPrefs.GetInt("level_locker")>=24){
					if (GUI.Button (new Rect (245.8f, 285,  214, 315), string.Empty, shield_coming_level)) {		
						Camera.main.SendMessage ("Click");
						PlayerPrefs.SetInt ("mission_prefs", 2);
						coming_soon = true;
					}	
				}
				else{
					GUI.DrawTexture(land_lockR,land_lock);
				}
			}
			// Training resets the shared statics the same way a level button does, then sets
			// game_control.level to 24 and loads build index 24.
			if(GUI.Button(trainR,string.Empty, training_button)){
				Camera.main.SendMessage ("Click");
				PlayerControls.take_off=false;
				game_control.level=24;
				game_control.level_mission=0;
				level1GUI.start_level=false;
				level1GUI.in_range=false;
				enemy_firing.enemy_bullet_speed=100;
				Application.LoadLevel(24);
			}
			// This button opens an external page in the system browser.
			if(GUI.Button(more_funR,string.Empty,more_fun)){
				Camera.main.SendMessage ("Click");
				Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleGameStudio");
			}
		}
		// The sea strip holds levels 1 to 14 as shields 400 units apart, starting at x 150 and
		// shifted left by i.
		if (sea_mission == true) {
			// The flag is cleared on every pass while a strip is open, so it is already false when
			// the strip closes.
			flag_exit=false;
			GUI.DrawTexture(new Rect (0, 270, 1280, 412), shieldlongBack);
			// Back resets the page to 0, so the strip reopens at its start. Escape below closes
			// the strip without that reset, so the strip reopens on the same page.
			if (GUI.Button (new Rect (00, 9, 70, 70), string.Empty, button_back)) {
				Camera.main.SendMessage ("Click");
				next_sea_value = 0;
				sea_mission = false;
				StartCoroutine(exit_caller());
			}
			// The page stops at 11. There i nears 4400, which puts levels 12 to 14 at x 150, 550
			// and 950, the slots that page 0 uses for levels 1 to 3.
			if (GUI.Button (new Rect (1170, 590, 70, 70), string.Empty, NextBtn)) {			
				Camera.main.SendMessage ("Click");
				if(next_sea_value<11)next_sea_value+=1;
			
			} else if (GUI.Button (new Rect (25, 590, 70, 70), string.Empty, PrevBtn)) {	
				Camera.main.SendMessage ("Click");
				if(next_sea_value>0)next_sea_value-=1;
			}
			if (Input.GetKeyUp (KeyCode.Escape)&&sea_mission==true) {
				sea_mission = false;
				StartCoroutine(exit_caller());
			}
			
			// Level 1 has no lock check. Each shield writes its level into game_control.level,
			// clears the level1GUI and PlayerControls flags so the scene starts fresh, and loads
			// the build index equal to that level.
			GUI.Label(new Rect(0+105-i, 248, 100, 100),"Officer Cadet",skin1.customStyles[3]);
			if (GUI.Button (new Rect (0+150-i, 310, 214, 315), string.Empty, shield_sea_mission)) {		
				Camera.main.SendMessage ("Click");
				game_control.level=1;
				game_control.level_mission=0;
				level1GUI.start_level=false;
				level1GUI.in_range=false;
				// enemy_bullet_speed is a static shared with other classes. Buttons that skip this
				// assignment leave the last assigned value in place.
				enemy_firing.enemy_bullet_speed=100;
				PlayerControls.take_off=false;
				Application.LoadLevel (1);
			}
			// level_locker n unlocks sea level n. A locked slot draws sea_mission_lock in the same
			// rect beside an empty label, so the spacing stays the same.
			if(PlayerPrefs.GetInt("level_locker")>=2){
				GUI.Label(new Rect(0+505-i, 248, 100, 100),"Officer Cadet",skin1.customStyles[3]);
				if (GUI.Button (new Rect (0+550-i, 310, 214, 315), string.Empty, shield_sea_mission)) {		
					Camera.main.SendMessage ("Click");
					game_control.level=2;
					game_control.level_mission=0;
					level1GUI.in_range=false;
					level1GUI.start_level=false;
					enemy_firing.enemy_bullet_speed=120;
					PlayerControls.take_off=false;
					Application.LoadLevel (2);
				}	
			}
			else{
				GUI.Label(new Rect(0+585-i, 248, 100, 100),string.Empty,skin1.customStyles[3]);
				GUI.DrawTexture(new Rect(0+550-i, 310, 214, 315),sea_mission_lock);
			}
			if(PlayerPrefs.GetInt("level_locker")>=3){
				GUI.Label(new Rect(0+905-i, 248, 100, 100),"Officer Cadet",skin1.customStyles[3]);
				if (GUI.Button (new Rect (0+950-i, 310, 214, 315), string.Empty, shield_sea_mission)) {		
					Camera.main.SendMessage ("Click");
					game_control.level=3;
					game_control.level_mission=0;
					level1GUI.in_range=false;
					level1GUI.start_level=false;
					PlayerControls.take_off=false;
					enemy_firing.enemy_bullet_speed=130;
					Application.LoadLevel (3);
				}	
			}
			else{
				GUI.Label(new Rect(0+985-i, 248, 100, 100),string.Empty,skin1.customStyles[3]);
				GUI.DrawTexture(new Rect(0+950-i, 310, 214, 315),sea_mission_lock);
			}
			if(PlayerPrefs.GetInt("level_locker")>=4){
				GUI.Label(new Rect(0+1305-i, 248, 100, 100),"Officer Cadet",skin1.customStyles[3]);
				if (GUI.Button (new Rect (0+1350-i, 310, 214, 315), string.Empty, shield_sea_mission)) {		
					Camera.main.SendMessage ("Click");
					game_control.level=4;
					game_control.level_mission=0;
					level1GUI.start_level=false;
					level1GUI.in_range=false;
					PlayerControls.take_off=false;
					Application.LoadLevel (4);
				}		
			}
			else{
				GUI.Label(new Rect(0+1385-i, 248, 100, 100),string.Empty,skin1.customStyles[3]);
				GUI.DrawTexture(new Rect(0+1350-i, 310, 214, 315),sea_mission_lock);
			}
			if(PlayerPrefs.GetInt("level_locker")>=5){
				GUI.Label(new Rect(0+1715-i, 248, 100, 100),"Pilot Officer",skin1.customStyles[3]);
				if (GUI.Button (new Rect (0+1750-i, 310, 214, 315), string.Empty, shield_sea_mission)) {		
					Camera.main.SendMessage ("Click");
					game_control.level=5;
					game_control.level_mission=0;
					level1GUI.start_level=false;
					level1GUI.in_range=false;
					PlayerControls.take_off=false;
					Application.LoadLevel (5);
				}		
			}
			else{
				GUI.Label(new Rect(0+1785-i, 248, 100, 100),string.Empty,skin1.customStyles[3]);
				GUI.DrawTexture(new Rect(0+1750-i, 310, 214, 315),sea_mission_lock);
			}
			if(PlayerPrefs.GetInt("level_locker")>=6){
				GUI.Label(new Rect(0+2115-i, 248, 100, 100),"Pilot Officer",skin1.customStyles[3]);
				if (GUI.Button (new Rect (0+2150-i, 310, 214, 315), string.Empty, shield_sea_mission)) {		
					Camera.main.SendMessage ("Click");
					game_control.level=6;
					game_control.level_mission=0;
					level1GUI.start_level=false;
					level1GUI.in_range=false;
					PlayerControls.take_off=false;
					Application.LoadLevel (6);
				}		
			}
			else{
				GUI.Label(new Rect(0+2185-i, 248, 100, 100),string.Empty,skin1.customStyles[3]);
				GUI.DrawTexture(new Rect(0+2150-i, 310, 214, 315),sea_mission_lock);
			}
			if(PlayerPrefs.GetInt("level_locker")>=7){
				GUI.Label(new Rect(0+2515-i, 248, 100, 100),"Pilot Officer",skin1.customStyles[3]);
				if (GUI.Button (new Rect (0+2550-i, 310, 214, 315), string.Empty, shield_sea_mission)) {		
					Camera.main.SendMessage ("Click");
					game_control.level=7;
					game_control.level_mission=0;
					level1GUI.start_level=false;
					level1GUI.in_range=false;
					PlayerControls.take_off=false;
					Application.LoadLevel (7);
				}			
			}
			else{
				GUI.Label(new Rect(0+2585-i, 248, 100, 100),string.Empty,skin1.customStyles[3]);
				GUI.DrawTexture(new Rect(0+2550-i, 310, 214, 315),sea_mission_lock);
			}
			if(PlayerPrefs.GetInt("level_locker")>=8){
				GUI.Label(new Rect(0+2915-i, 248, 100, 100),"Pilot Officer",skin1.customStyles[3]);
				if (GUI.Button (new Rect (0+2950-i, 310, 214, 315), string.Empty, shield_sea_mission)) {		
					Camera.main.SendMessage ("Click");
					game_control.level=8;
					game_control.level_mission=0;
					level1GUI.start_level=false;
					level1GUI.in_range=false;
					PlayerControls.take_off=false;
					Application.LoadLevel (8);
				}			
			}
			else{
				GUI.Label(new Rect(0+2985-i, 248, 100, 100),string.Empty,skin1.customStyles[3]);
				GUI.DrawTexture(new Rect(0+2950-i, 310, 214, 315),sea_mission_lock);
			}
			if(PlayerPrefs.GetInt("level_locker")>=9){
				// Longer rank titles start farther left of their shield, 75 units here against 45
				// for the shorter titles.
				GUI.Label(new Rect(0+3275-i, 248, 100, 100),"Flight Lieutenant",skin1.customStyles[3]);
				if (GUI.Button (new Rect (0+3350-i, 310, 214, 315), string.Empty, shield_sea_mission)) {		
					Camera.main.SendMessage ("Click");
					game_control.level=9;
					game_control.level_mission=0;
					level1GUI.start_level=false;
					level1GUI.in_range=false;
					PlayerControls.take_off=false;
					Application.LoadLevel (9);
				}		
			}
			else{			
				GUI.Label(new Rect(0+3385-i, 248, 100, 100),string.Empty,skin1.customStyles[3]);
				GUI.DrawTexture(new Rect(0+3350-i, 310, 214, 315),sea_mission_lock);
			}
			if(PlayerPrefs.GetInt("level_locker")>=10){
				GUI.Label(new Rect(0+3675-i, 248, 100, 100),"Flight Lieutenant",skin1.customStyles[3]);
				if (GUI.Button (new Rect (0+3750-i, 310, 214, 315), string.Empty, shield_sea_mission)) {		
					Camera.main.SendMessage ("Click");
					game_control.level=10;
					game_control.level_mission=0;
					level1GUI.start_level=false;
					level1GUI.in_range=false;
					PlayerControls.take_off=false;
					Application.LoadLevel (10);
				}				
			}
			else{
				GUI.Label(new Rect(0+3785-i, 248, 100, 100),string.Empty,skin1.customStyles[3]);
				GUI.DrawTexture(new Rect(0+3750-i, 310, 214, 315),sea_mission_lock);
			}
			if(PlayerPrefs.GetInt("level_locker")>=11){
				GUI.Label(new Rect(0+4075-i, 248, 100, 100),"Flight Lieutenant",skin1.customStyles[3]);
				if (GUI.Button (new Rect (0+4150-i, 310, 214, 315), string.Empty, shield_sea_mission)) {		
					Camera.main.SendMessage ("Click");
					game_control.level=11;
					game_control.level_mission=0;
					level1GUI.start_level=false;
					level1GUI.in_range=false;
					PlayerControls.take_off=false;
					Application.LoadLevel (11);
				}						
			}
			else{
				GUI.Label(new Rect(0+4185-i, 248, 100, 100),string.Empty,skin1.customStyles[3]);
				GUI.DrawTexture(new Rect(0+4150-i, 310, 214, 315),sea_mission_lock);
			}
			if(PlayerPrefs.GetInt("level_locker")>=12){
				GUI.Label(new Rect(0+4475-i, 248, 100, 100),"Flight Lieutenant",skin1.customStyles[3]);
				if (GUI.Button (new Rect (0+4550-i, 310, 214, 315), string.Empty, shield_sea_mission)) {		
					Camera.main.SendMessage ("Click");
					game_control.level=12;
					game_control.level_mission=0;
					level1GUI.start_level=false;
					level1GUI.in_range=false;
					PlayerControls.take_off=false;
					Application.LoadLevel (12);
				}						
			}
			else{
				GUI.Label(new Rect(0+4585-i, 248, 100, 100),string.Empty,skin1.customStyles[3]);
				GUI.DrawTexture(new Rect(0+4550-i, 310, 214, 315),sea_mission_lock);
			}
			if(PlayerPrefs.GetInt("level_locker")>=13){
				GUI.Label(new Rect(0+4890-i, 248, 100, 100),"Squadron Leader",skin1.customStyles[3]);
				if (GUI.Button (new Rect (0+4950-i, 310, 214, 315), string.Empty, shield_sea_mission)) {		
					Camera.main.SendMessage ("Click");
					game_control.level=13;
					game_control.level_mission=0;
					level1GUI.start_level=false;
					level1GUI.in_range=false;
					PlayerControls.take_off=false;
					Application.LoadLevel (13);
				}							
			}
			else{
				GUI.Label(new Rect(0+4985-i, 248, 100, 100),string.Empty,skin1.customStyles[3]);
				GUI.DrawTexture(new Rect(0+4950-i, 310, 214, 315),sea_mission_lock);
			}
			if(PlayerPrefs.GetInt("level_locker")>=14){
				GUI.Label(new Rect(0+5290-i, 248, 100, 100),"Squadron Leader",skin1.customStyles[3]);
				if (GUI.Button (new Rect (0+5350-i, 310, 214, 315), string.Empty, shield_sea_mission)) {		
					Camera.main.SendMessage ("Click");
					game_control.level=14;
					game_control.level_mission=0;
					level1GUI.start_level=false;
					level1GUI.in_range=false;
					PlayerControls.take_off=false;
					Application.LoadLevel (14);
				}								
			}
			else{
				GUI.Label(new Rect(0+5385-i, 248, 100, 100),string.Empty,skin1.customStyles[3]);
				GUI.DrawTexture(new Rect(0+5350-i, 310, 214, 315),sea_mission_lock);
			}
		}
		// The desert strip holds nine levels, 15 to 23, on pages 0 to 6. At page 6, j nears 2400
		// and levels 21 to 23 fill the slots at 150, 550 and 950.
		if (land_mission == true) {
			// As in the sea strip, the exit gate stays closed while this strip is open, and the
			// back button restarts its timer.
			flag_exit=false;
			GUI.DrawTexture(new Rect (0, 270, 1280, 412), shieldlongBack);
			if (GUI.Button (new Rect (00, 9, 70, 70), string.Empty, button_back)) {
				Camera.main.SendMessage ("Click");
				next_land_value = 0;
				land_mission = false;
				StartCoroutine(exit_caller());
			}
			if (GUI.Button (new Rect (1170, 590, 70, 70), string.Empty, NextBtn)) {			
				Camera.main.SendMessage ("Click");
				if(next_land_value<6)next_land_value+=1;
				
			} else if (GUI.Button (new Rect (25, 590, 70, 70), string.Empty, PrevBtn)) {	
				Camera.main.SendMessage ("Click");
				if(next_land_value>0)next_land_value-=1;
			}
			if (Input.GetKeyUp (KeyCode.Escape)&&land_mission==true) {
				land_mission = false;
				StartCoroutine(exit_caller());
			}
			// Here the unlock threshold matches the level number, 15 to 23, and locked slots use
			// desert_level_lock.
			if(PlayerPrefs.GetInt("level_locker")>=15){
				GUI.Label(new Rect(0+90-j, 248, 100, 100),"Squadron Leader",skin1.customStyles[3]);
				if (GUI.Button (new Rect (0+150-j, 310, 214, 315), string.Empty, land_shield)) {		
					Camera.main.SendMessage ("Click");
					game_control.level=15;
					game_control.level_mission=0;
					level1GUI.start_level=false;
					level1GUI.in_range=false;
					enemy_firing.enemy_bullet_speed=200;
					PlayerControls.take_off=false;
					Application.LoadLevel (15);
				}
			}
			else{
				GUI.Label(new Rect(0+185-j, 248, 100, 100),string.Empty,skin1.customStyles[3]);
				GUI.DrawTexture(new Rect(0+150-j, 310, 214, 315),desert_level_lock);
			}
			if(PlayerPrefs.GetInt("level_locker")>=16){
				GUI.Label(new Rect(0+490-j, 248, 100, 100),"Squadron Leader",skin1.customStyles[3]);
				if (GUI.Button (new Rect (0+550-j, 310, 214, 315), string.Empty, land_shield)) {		
					Camera.main.SendMessage ("Click");
					game_control.level=16;
					game_control.level_mission=0;
					level1GUI.start_level=false;
					level1GUI.in_range=false;
					enemy_firing.enemy_bullet_speed=200;
					PlayerControls.take_off=false;
					Application.LoadLevel (16);
				}		
			}
			else{
				GUI.Label(new Rect(0+585-j, 248, 100, 100),string.Empty,skin1.customStyles[3]);
				GUI.DrawTexture(new Rect(0+550-j, 310, 214, 315),desert_level_lock);
			}
			if(PlayerPrefs.GetInt("level_locker")>=17){
				GUI.Label(new Rect(0+890-j, 248, 100, 100),"Wing Commander",skin1.customStyles[3]);
				if (GUI.Button (new Rect (0+950-j, 310, 214, 315), string.Empty, land_shield)) {		
					Camera.main.SendMessage ("Click");
					game_control.level=17;
					game_control.level_mission=0;
					level1GUI.start_level=false;
					level1GUI.in_range=false;
					PlayerControls.take_off=false;
					enemy_firing.enemy_bullet_speed=200;
					Application.LoadLevel (17);
				}				
			}
			else{
				GUI.Label(new Rect(0+985-j, 248, 100, 100),string.Empty,skin1.customStyles[3]);
				GUI.DrawTexture(new Rect(0+950-j, 310, 214, 315),desert_level_lock);
			}
			if(PlayerPrefs.GetInt("level_locker")>=18){
				GUI.Label(new Rect(0+1290-j, 248, 100, 100),"Wing Commander",skin1.customStyles[3]);
				if (GUI.Button (new Rect (0+1350-j, 310, 214, 315), string.Empty, land_shield)) {		
					Camera.main.SendMessage ("Click");
					game_control.level=18;
					game_control.level_mission=0;
					level1GUI.start_level=false;
					level1GUI.in_range=false;
					PlayerControls.take_off=false;
					Application.LoadLevel (18);
				}					
			}
			else{
				GUI.Label(new Rect(0+1385-j, 248, 100, 100),string.Empty,skin1.customStyles[3]);
				GUI.DrawTexture(new Rect(0+1350-j, 310, 214, 315),desert_level_lock);
			}
			if(PlayerPrefs.GetInt("level_locker")>=19){
				GUI.Label(new Rect(0+1690-j, 248, 100, 100),"Wing Commander",skin1.customStyles[3]);
				if (GUI.Button (new Rect (0+1750-j, 310, 214, 315), string.Empty, land_shield)) {		
					Camera.main.SendMessage ("Click");
					game_control.level=19;
					game_control.level_mission=0;
					level1GUI.start_level=false;
					level1GUI.in_range=false;
					PlayerControls.take_off=false;
					Application.LoadLevel (19);
				}						
			}
			else{
				GUI.Label(new Rect(0+1785-j, 248, 100, 100),string.Empty,skin1.customStyles[3]);
				GUI.DrawTexture(new Rect(0+1750-j, 310, 214, 315),desert_level_lock);
			}
			if(PlayerPrefs.GetInt("level_locker")>=20){
				GUI.Label(new Rect(0+2090-j, 248, 100, 100),"Wing Commander",skin1.customStyles[3]);
				if (GUI.Button (new Rect (0+2150-j, 310, 214, 315), string.Empty, land_shield)) {		
					Camera.main.SendMessage ("Click");
					game_control.level=20;
					game_control.level_mission=0;
					level1GUI.start_level=false;
					level1GUI.in_range=false;
					PlayerControls.take_off=false;
					Application.LoadLevel (20);
				}							
			}
			else{
				GUI.Label(new Rect(0+2185-j, 248, 100, 100),string.Empty,skin1.customStyles[3]);
				GUI.DrawTexture(new Rect(0+2150-j, 310, 214, 315),desert_level_lock);
			}
			if(PlayerPrefs.GetInt("level_locker")>=21){
				GUI.Label(new Rect(0+2508-j, 248, 100, 100),"Group captain",skin1.customStyles[3]);
				if (GUI.Button (new Rect (0+2550-j, 310, 214, 315), string.Empty, land_shield)) {		
					Camera.main.SendMessage ("Click");
					game_control.level=21;
					game_control.level_mission=0;
					level1GUI.start_level=false;
					level1GUI.in_range=false;
					PlayerControls.take_off=false;
					Application.LoadLevel (21);
				}							
			}
			else{
				GUI.Label(new Rect(0+2585-j, 248, 100, 100),string.Empty,skin1.customStyles[3]);
				GUI.DrawTexture(new Rect(0+2550-j, 310, 214, 315),desert_level_lock);
			}
			if(PlayerPrefs.GetInt("level_locker")>=22){
				GUI.Label(new Rect(0+2908-j, 248, 100, 100),"Group captain",skin1.customStyles[3]);
				if (GUI.Button (new Rect (0+2950-j, 310, 214, 315), string.Empty, land_shield)) {		
					Camera.main.SendMessage ("Click");
					game_control.level=22;
					game_control.level_mission=0;
					level1GUI.start_level=false;
					level1GUI.in_range=false;
					PlayerControls.take_off=false;
					Application.LoadLevel (22);
				}					
			}
			else{
				GUI.Label(new Rect(0+2985-j, 248, 100, 100),string.Empty,skin1.customStyles[3]);
				GUI.DrawTexture(new Rect(0+2950-j, 310, 214, 315),desert_level_lock);
			}
			if(PlayerPrefs.GetInt("level_locker")>=23){
				GUI.Label(new Rect(0+3308-j, 248, 100, 100),"Group captain",skin1.customStyles[3]);
				if (GUI.Button (new Rect (0+3350-j, 310, 214, 315), string.Empty, land_shield)) {		
					Camera.main.SendMessage ("Click");
					game_control.level=23;
					game_control.level_mission=0;
					level1GUI.start_level=false;
					level1GUI.in_range=false;
					PlayerControls.take_off=false;
					Application.LoadLevel (23);
				}							
			}
			else{
				GUI.Label(new Rect(0+3385-j, 248, 100, 100),string.Empty,skin1.customStyles[3]);
				GUI.DrawTexture(new Rect(0+3350-j, 310, 214, 315),desert_level_lock);
			}
		}
		// The war zone strip has six shields, and each gate is one below its level: level_locker
		// 24 unlocks game_control.level 25, up to level_locker 30 for level 31. At page 4, k nears
		// 1600 and levels 29 to 31 sit at x 150, 550 and 950.
		if (coming_soon == true) {
			flag_exit=false;
			GUI.DrawTexture(new Rect (0, 270, 1280, 412), shieldlongBack);
			if (GUI.Button (new Rect (00, 9, 70, 70), string.Empty, button_back)) {
				Camera.main.SendMessage ("Click");
				next_mission_value = 0;
				coming_soon = false;
				StartCoroutine(exit_caller());
			}
			if (GUI.Button (new Rect (1170, 590, 70, 70), string.Empty, NextBtn)) {			
				Camera.main.SendMessage ("Click");
				if(next_mission_value<4)next_mission_value+=1;
				
			} else if (GUI.Button (new Rect (25, 590, 70, 70), string.Empty, PrevBtn)) {	
				Camera.main.SendMessage ("Click");
				if(next_mission_value>0)next_mission_value-=1;
			}
			if (Input.GetKeyUp (KeyCode.Escape)&&coming_soon==true) {
				coming_soon = false;
				StartCoroutine(exit_caller());
			}
			if(PlayerPrefs.GetInt("level_locker")>=24){
				GUI.Label(new Rect(0+106.1f-k, 248, 100, 100),"Group Captain",skin1.customStyles[3]);
				if (GUI.Button (new Rect (0+150-k, 310, 214, 315), string.Empty, new_mission_shield)) {		
					Camera.main.SendMessage ("Click");
					game_control.level=25;
					game_control.level_mission=0;
					level1GUI.start_level=false;
					level1GUI.in_range=false;
					enemy_firing.enemy_bullet_speed=120;
					PlayerControls.take_off=false;
					// Level 25 loads by build index. The later war zone levels load their scenes
					// by name instead.
					Application.LoadLevel (25);
				}			
			}
			else
				GUI.DrawTexture(new Rect(0+150-k, 310, 214, 315),new_mission_lock);
			if(PlayerPrefs.GetInt("level_locker")>=25){
				GUI.Label(new Rect(0+490.6f-k, 248, 100, 100),"Air Commodore",skin1.customStyles[3]);
				if (GUI.Button (new Rect (0+550-k, 310, 214, 315), string.Empty, new_mission_shield)) {		
					Camera.main.SendMessage ("Click");
					game_control.level=26;
					game_control.level_mission=0;
					level1GUI.in_range=false;
					level1GUI.start_level=false;
					enemy_firing.enemy_bullet_speed=120;
					PlayerControls.take_off=false;
					Application.LoadLevel("desert_mission2");
				}						
			}
			else
				GUI.DrawTexture(new Rect(0+550-k, 310, 214, 315),new_mission_lock);
			if(PlayerPrefs.GetInt("level_locker")>=26){
				GUI.Label(new Rect(0+890.6f-k, 248, 100, 100),"Air Commodore",skin1.customStyles[3]);
				if (GUI.Button (new Rect (0+950-k, 310, 214, 315), string.Empty, new_mission_shield)) {		
					Camera.main.SendMessage ("Click");
					game_control.level=27;
					game_control.level_mission=0;
					level1GUI.in_range=false;
					level1GUI.start_level=false;
					PlayerControls.take_off=false;
					enemy_firing.enemy_bullet_speed=120;
					Application.LoadLevel("desert_mission3");
				}							
			}
			else
				GUI.DrawTexture(new Rect(0+950-k, 310, 214, 315),new_mission_lock);
			if(PlayerPrefs.GetInt("level_locker")>=27){
				GUI.Label(new Rect(0+1290.6f-k, 248, 100, 100),"Air Commodore",skin1.customStyles[3]);
				if (GUI.Button (new Rect (0+1350-k, 310, 214, 315), string.Empty, new_mission_shield)) {		
					Camera.main.SendMessage ("Click");
					game_control.level=28;
					game_control.level_mission=0;
					level1GUI.start_level=false;
					level1GUI.in_range=false;
					PlayerControls.take_off=false;
					Application.LoadLevel("desert_mission4");
				}							
			}
			else
				GUI.DrawTexture(new Rect(0+1350-k, 310, 214, 315),new_mission_lock);	
			if(PlayerPrefs.GetInt("level_locker")>=28){
				GUI.Label(new Rect(0+1690.6f-k, 248, 100, 100),"Air Commodore",skin1.customStyles[3]);
				if (GUI.Button (new Rect (0+1750-k, 310, 214, 315), string.Empty, new_mission_shield)) {		
					Camera.main.SendMessage ("Click");
					game_control.level=29;
					game_control.level_mission=0;
					level1GUI.start_level=false;
					level1GUI.in_range=false;
					PlayerControls.take_off=false;
					Application.LoadLevel("desert_mission5");
				}							
			}
			else
				GUI.DrawTexture(new Rect(0+1750-k, 310, 214, 315),new_mission_lock);	
			if(PlayerPrefs.GetInt("level_locker")>=29){
				GUI.Label(new Rect(0+2066-k, 248, 100, 100),"Air Vice-Marshal",skin1.customStyles[3]);
				if (GUI.Button (new Rect (0+2150-k, 310, 214, 315), string.Empty, new_mission_shield)) {		
					Camera.main.SendMessage ("Click");
					game_control.level=30;
					game_control.level_mission=0;
					level1GUI.start_level=false;
					level1GUI.in_range=false;
					PlayerControls.take_off=false;
					Application.LoadLevel("desert_mission6");
				}							
			}
			else
				GUI.DrawTexture(new Rect(0+2150-k, 310, 214, 315),new_mission_lock);
			if(PlayerPrefs.GetInt("level_locker")>=30){
				GUI.Label(new Rect(0+2466-k, 248, 100, 100),"Air Vice-Marshal",skin1.customStyles[3]);
				if (GUI.Button (new Rect (0+2550-k, 310, 214, 315), string.Empty, new_mission_shield)) {		
					Camera.main.SendMessage ("Click");
					game_control.level=31;
					game_control.level_mission=0;
					level1GUI.start_level=false;
					level1GUI.in_range=false;
					PlayerControls.take_off=false;
					Application.LoadLevel("desert_mission7");
				}						
			}
			else
				GUI.DrawTexture(new Rect(0+2550-k, 310, 214, 315),new_mission_lock);
		}
	}
	/// <summary>
	/// Sets the Escape gate again half a second after a strip closes. By then the key release that
	/// closed the strip has passed, so the main screen cannot act on it.
	/// </summary>
	public IEnumerator exit_caller(){
		yield return new WaitForSeconds(0.5f);
		flag_exit=true;
	}
	/// <summary>
	/// Clears the gate so later passes cannot start a second exit. It then creates an empty object,
	/// adds a component found by the type name AdmobInterstitial, and schedules the quit.
	/// </summary>
	public void showAdAndExit()
	{ 
		flag_exit=false; //the next GUI pass of this frame sees the same Escape
		GameObject Ad =new GameObject();
		Ad.AddComponent("AdmobInterstitial");
		StartCoroutine(exit1());
	}
		/// <summary>
		/// Waits three seconds of scaled time and then quits. The coroutine runs on this component,
		/// so it stops if this object is destroyed first, for example by a scene load.
		/// </summary>
		public IEnumerator exit1(){
				yield return new WaitForSeconds(3);
Application.Quit();
	}
}
