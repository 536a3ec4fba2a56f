/*
 * Runs a level's briefing and start screen. Awake picks the briefing text for level_index and
 * Start shows it; after four seconds OnGUI replaces it with a start button. Pressing the button
 * enables the player's controls and physics, then either activates the boosters or marks take-off
 * depending on game_control.level, and enables level1GUI. Once PlayerControls.take_off is set, the
 * radar and enemies are switched on two seconds later.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

public class level_start : MonoBehaviour {
	
	public float native_width=1280;
	public float native_height=800;
	public Rect r1;
	public Rect r2;
	GameObject jet_obj;
	public GameObject booster1;
	public GameObject booster2;
	public GameObject[] enemies;
	public AudioClip explode_sound;
	string textToDisplay;
	public AudioClip typeAudio;
	bool showText;
	float yieldMin = .05f;
	float yieldMax = .05f;
	string typeWriterText;
	public Rect LabelR = new Rect(25, 700, 0, 0);
	 
	
	public GUISkin mySkin;
	public bool show=false;
	public int level_index;
	public Array arr =new Array();

	public level_start (){
		// native_width-native_width is 0, so with a height of 800, r1 is (100,100,256,256) and r2
		// is (100,100,100,50).
		r1=new Rect(native_width-native_width+100,native_height-700,256, 256);
		r2=new Rect(native_width-native_width+100,native_height-700,100, 50);
	}

	void  Awake (){
		
		Screen.orientation=ScreenOrientation.Landscape;
		Screen.sleepTimeout=SleepTimeout.NeverSleep;
		jet_obj=GameObject.FindGameObjectWithTag("Player");
		
		
		arr.length=40;
		arr[0]="Enemy Approaching"+"\n"+"Save Your Ship";
		arr[1]="Save your ship"+"\n"+"Destroy Enemy Ships";
		arr[2]="Enemy Jet is Approaching"+"\n"+"Hit it down!";
		arr[3]="We are under attack"+"\n"+"Save your Ship";
		arr[4]="Enemy Jets Approaching"+"\n"+"Use Guided Missile intellengently";
		arr[5]="Destroy Them";
		arr[6]="Alpha is petrolling east!"+"\n"+"You have to manage west"+"\n"+"Good luck Bravo";
		arr[7]="Enemy Approaching"+"\n"+"Use Your Missile carefully";
		arr[8]="Alpha is dealing in East"+"\n"+"TakeCare of West";
		arr[9]="Alpha moving towards North"+"\n"+"TakeCare of West";
		arr[10]="Destroy Them";
		arr[11]="Enemy adavancing from north"+"\n"+"Kill Them all";
		arr[12]="Destroy them All"+"\n"+"Use Guided Missile wisely";
		arr[13]="Enemy Advancing"+"\n"+"Hit it down";
		arr[14]="Erase them from Ground"+"\n"+"Good Luck Bravo";
		arr[15]="Destroy them All";
		arr[16]="Enemy Advancing";
		arr[17]="Help Alpha ! Kill them All";
		arr[18]="Alpha Bravo Charlie !  Good Luck";
		arr[19]="Distroy them";
		arr[20]="Kill them All";
		arr[21]="Good Luck";
		arr[22]="Immedietly Start";
		arr[23]="";
		arr[24]="Destroy as much enemy tanks as possible";
		arr[25]="";
		arr[26]="";
		arr[27]="";
		arr[28]="";
		arr[29]="";
		arr[30]="";
		// level_index counts from 1: level_index 3 selects arr[2], the enemy-jet briefing.
		textToDisplay=(string)arr[level_index-1];
	}

	void  Start (){

		StartCoroutine(DisplayText(textToDisplay));
		
	}

public bool start_level=false;
public GUIStyle start_button;
public Rect start_buttonR=new Rect(0,0,100,100);
private bool flag;

public AudioClip main_menu_music;
public AudioClip take_off_sound;

void  OnGUI (){
			// Both factors scale the 1280x800 layout to the screen; at 1920x1200, rx and ry are
			// 1.5.
			float rx=Screen.width/native_width;
			float ry=Screen.height/native_height;
			GUI.matrix=Matrix4x4.TRS(new Vector3(0,0,0),Quaternion.identity,new Vector3(rx,ry,1));
			
		if(!level1GUI.start_level)
		if(show)
			if(GUI.Button(start_buttonR,"",start_button))  // press start button
			{
				level1GUI.start_level=true;
				PlayerControls controls=(PlayerControls)jet_obj.GetComponent("PlayerControls");
				controls.enabled=true;
				jet_obj.rigidbody.isKinematic=false;
				
				// Levels up to 14 and level 24 start on boosters. Levels 15 to 23 and above 24
				// start already taken off, with before_take_off disabled.
				if(game_control.level<=14||game_control.level==24)
				{
					booster1.active=true;
					booster2.active=true;
				}
				
				if((game_control.level>14&&game_control.level<=23)||game_control.level>24)
				{
                   PlayerControls.take_off=true;
					before_take_off before_obj=(before_take_off)jet_obj.GetComponent("before_take_off");
					before_obj.enabled=false;
				}
				
				level1GUI Level1_obj=(level1GUI)Camera.main.GetComponent("level1GUI");
				Level1_obj.enabled=true;
				// On booster levels take_off is not set above, so the take-off sound plays unless
				// take_off was already true.
				if(!PlayerControls.take_off) // if airplane started taking off then the sound is not required
				start_takeoff_sound();
			}

			// flag keeps make_visible from starting more than once, however many OnGUI calls
			// follow.
			if(!flag&&PlayerControls.take_off) // The enemies when game starts
			{
				flag=true;
				StartCoroutine(make_visible());
			}
		// The briefing shows only until show is set, and not at all when the chosen entry is
		// empty, as for level_index 24.
		if(!show)
		if(textToDisplay.Length>0)
		GUI.Label(LabelR,typeWriterText,mySkin.customStyles[0]);
		
	}
 IEnumerator  DisplayText ( string text  ){

		showText = true;
		// The whole text is appended at once; show flips four seconds later, swapping the label
		// for the start button.
		typeWriterText += text;
		
		yield return new WaitForSeconds(4);
		show=true;//start button
	}

	IEnumerator  CheckAnim (){

		yield return new WaitForSeconds(1);
		show=true;
		// A second DisplayText appends the text to typeWriterText again.
		StartCoroutine(DisplayText(textToDisplay));
		
	}
	
	void  start_takeoff_sound (){

		audio.PlayOneShot(take_off_sound,1);
		
	}
	
	IEnumerator  make_visible (){

		yield return new WaitForSeconds(2);
		Radar radar_obj=(Radar)Camera.main.GetComponent("Radar");
		radar_obj.enabled=true;		// RADAR
		for(int i=0;i<enemies.Length;i++)  // Generate Enemies
		{
			enemies[i].active=true;
		}
		
	}
	
	/// <summary>
	/// With a clip assigned, two overlapping one-shots play at 0.9 volume.
	/// </summary>
	void  explosion_sound (){
		
		if(explode_sound!=null)
		audio.PlayOneShot(explode_sound,0.9f);
		
		if(explode_sound!=null)
		audio.PlayOneShot(explode_sound,0.9f);
		
	}
}
