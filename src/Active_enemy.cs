using UnityEngine;
using System.Collections;
[System.Serializable]
public class Active_enemy : MonoBehaviour 
{

	//	in this script we are making enemy active when it comes with in certain distance.  
	public GameObject[] enemies;	    //array for enemies.
	private GameObject target_obj;        //refrence to player.
	private float distance;	              //For finding distance of enemy from player. 
	private int distance_timer;	          //timer for distance function.
	private bool mine_active;			  //veraible for calling function.
	private bool display_message;
	private int flag;			              //veriable used for increamenting of coroutine function calling.
	public  float distance_active;			 //active distance of mine.
	public Active_enemy()
	{
		// The timer starts at 60 so the first Update measures distance. Otherwise the initial
		// distance of 0 would wake the enemies at once.
		distance_timer=60;
		distance_active=800;
		native_width=1280;
		native_height = 800;
	}
	public virtual void  Awake (){
		target_obj=GameObject.FindGameObjectWithTag("Player");
	}
	public virtual void Update ()
	{
		if(target_obj!=null)   //if target is there than we will get position of target.
		{
			Vector3 target_object_pos=target_obj.transform.position;		
				// Distance is recomputed only once every 61 frames, and the last measured value is
				// used in between.
				if(distance_timer>=60)
				{
					Vector3 distance_vect=(transform.position-target_object_pos);
					distance=distance_vect.sqrMagnitude;
					distance=Mathf.Sqrt(distance);
					distance_timer=0;
				}
				else
					distance_timer++;
			// flag steps from 0 to 1 to 2, so the activation and the coroutine each happen only
			// once.
			if(distance<distance_active&&flag==0)
			{
				mine_active=true;
				flag++;
			}
			if(mine_active&&flag==1)  //calling function.
			{
				StartCoroutine(made_enemy_active());
				flag++;
			}
		}
	}
	private float native_width;
	private float native_height ;
	public GUISkin skin1;
	public virtual void OnGUI (){
		float scale_width = Screen.width /native_width;
		float scale_height = Screen.height /native_height;
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (scale_width, scale_height, 1));
		if(display_message)
			GUI.Label(new Rect(200,250,120,60),"Enemy Jet Detected us",skin1.customStyles[2]);       //gui definations.
	}
	/// <summary>
	/// Wakes every listed enemy and shows the warning for 2 seconds. It then disables this script,
	/// which stops Update and OnGUI.
	/// </summary>
	public virtual IEnumerator  made_enemy_active (){
		foreach(GameObject enemies_member in enemies)
		{
			enemies_member.active=true;
		}
		display_message=true;
		yield return new WaitForSeconds(2);
		display_message=false;
		enabled=false;    //disabling this script.      
	}
}
