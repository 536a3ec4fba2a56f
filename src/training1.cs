/*
 * Runs a step-by-step flight tutorial from OnGUI: start the engine, take off, climb above 700,
 * descend below 400, shoot the white cube more than five times, then fire a guided missile.
 * Progress is held in flags task1 to task5, each set only after the one before, together with
 * static state from PlayerControls, level1GUI and cube. A rocket hit runs level_cleared, which
 * loads scene 0. If the player object is gone, the level fails and scene 0 loads after 2 seconds.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class training1 : MonoBehaviour 
{

	private float native_width;
	private float native_height;
	private string train_label1;
	private string train_label2;
	public Rect testingR;
	public GUISkin skin1;
	private int i;
	private bool called;
	private Transform jet_transform;
	private GameObject player;
	public GUIText display_status;
	private bool task1;
	private bool task2;
	private bool task3;
	private bool task4;
	private bool task5;
	private int height;
	public GameObject dummy_enemy1;
	private int j;
	private float distance;
	private bool destroy;
	public training1()
	{
		native_width = 1280;
		native_height = 800;
		train_label1="Press Start Button to start the Engine";
		train_label2="Good!Now Tilt Screen Towards Up to Take off";
		testingR=new Rect(0,0,80,90);
	}
	public virtual void Awake ()
	{
		PlayerControls.take_off=false;
		game_control.level=24;
		player=GameObject.FindGameObjectWithTag("Player");
		jet_transform=player.transform;
	}
	public virtual void Update ()
	{
		// Height is refreshed here and read by OnGUI; y = 70.05 gives 700.
		if(jet_transform!=null)
		height=(int)(jet_transform.position.y*10);
	}
	public virtual void OnGUI ()
	{
			float scale_width = Screen.width /native_width;
			float scale_height = Screen.height /native_height;
			GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (scale_width, scale_height, 1));
		if(!level1GUI.start_level&&!called)
			GUI.Label(testingR,train_label1,skin1.customStyles[0]);
		 if(level1GUI.start_level&&!(PlayerControls.take_off))
			GUI.Label(testingR,train_label2,skin1.customStyles[0]);
		 // i counts OnGUI calls, which can happen several times per frame, so the 300 threshold is
		 // not a fixed time.
		 if(!task1&&(PlayerControls.take_off))
					i++;
		 if(i>300 &&!task1&&player!=null)
		{
			player.SendMessage("special_training_turn");
			task1=true;
		}
		 // Between 600 and 700 no prompt shows, and task2 is still unset.
		 if(task1&&height<600 &&!task2&&player!=null)
			GUI.Label(testingR,"Tilt screen up to gain Altitude of 700m",skin1.customStyles[0]);
		 if(task1&&height>700 &&!task2&&player!=null)
			task2=true;
		 // Once the climb is done, this prompt stays up until the height drops below 400. That
		 // also activates the dummy target.
		 if(task2&&!task3 &&player!=null &&height>400)
			GUI.Label(testingR,"Tilt screen down to gain Altitude of 400m",skin1.customStyles[0]);
		 else if(height<400&&player!=null&&!task3&&task2)
		{
			task3=true;
			dummy_enemy1.active=true;
		}
		 if(!task4&&task3&&player!=null &&(cube.bullet_count<=5)&&j<3000)
		{
			if(!cube.seen)
				GUI.Label(testingR,"Good! Use Radar to find target point",skin1.customStyles[0]);
			if(cube.seen)
			{
				// distance stays 0 until the cube has been seen.
				Vector3 distance_vect=(dummy_enemy1.transform.position-player.transform.position);
				distance=Mathf.Sqrt(distance_vect.sqrMagnitude);
			}
				
			if(cube.seen&& distance>600 &&(j<2000))
				GUI.Label(testingR,"Move Towards this White Cube!",skin1.customStyles[0]);
			if(cube.seen &&distance<600)
				GUI.Label(testingR,"touch screen to fire the bullet at the target",skin1.customStyles[0]);
		}
		else if(!task4&&task3&&player!=null &&(cube.bullet_count>5))
		{
			task4=true;
			j=0;
		}
		 if(task4&&!task5&&player!=null &&(j<500) && cube.rocket_count<=0)
		{
			// j is reset to 0 when task4 is set and incremented after this check, so rocket_set
			// runs once, on the second pass of this step.
			if(j==1)
			{
				Fighting fight_obj=(Fighting)(player.GetComponent("Fighting"));
				fight_obj.rocket_set();
			}
			GUI.Label(testingR,"Use fire Button to use Guided Missiles",skin1.customStyles[0]);
			j++;
		}
		else if(cube.rocket_count>0&&task4&&!task5&&player!=null)
			StartCoroutine(level_cleared ());
		if(player==null)
		{
			GUI.Label(testingR,"You are unable to control your jet! Level Failed",skin1.customStyles[0]);
			// destroy keeps go_to_menu from being started again on later OnGUI passes.
			if(!destroy)
			{
				destroy=true;
				StartCoroutine(go_to_menu());
			}
		}
	}
	public virtual IEnumerator level_cleared ()
	{
		// Set before the first yield, so the OnGUI branch that starts this coroutine does not
		// start it a second time.
		task5=true;
		Radar radar_obj = (Radar)(Camera.main.GetComponent("Radar"));
		if(radar_obj!=null)
			radar_obj.enabled=false;
		display_status.text="You Have done!";
		yield return new WaitForSeconds(3);
		PlayerControls.allow_landing=false;
		game_control.level_mission=0;
    game_control.level_land=false;
		Application.LoadLevel(0);
	}
	public virtual IEnumerator go_to_menu ()
	{
		yield return new WaitForSeconds(2);
		Application.LoadLevel(0);
	}
}
