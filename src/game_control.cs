using UnityEngine;
using System.Collections;

//This script basically controls flow of Game by resetting some variables between different Scenes
public class game_control : MonoBehaviour {
	/// <summary>
	/// These are static, so they keep their values across scene loads until reset here.
	/// </summary>
	public static int level ;
	public static int level_mission ;
	public static bool level_land;
	// Use this for initialization
	void Awake () {
		
	}
	
	
	/// <summary>
	/// Only level 1 restarts: after 1 s the statics go back to their starting values, then scene 0
	/// reloads.
	/// </summary>
	public IEnumerator time_game_restart()
	{
		yield return new WaitForSeconds(1);
		if(level==1)
		{
			PlayerControls.take_off = false;
			level1GUI.start_level = false;
			PlayerControls.allow_landing = false;
			level_mission = 0;
			level_land = false;
			Application.LoadLevel(0);
		}
	}
	
	void Start () {
	}
}
