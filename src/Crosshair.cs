using UnityEngine;

public class Crosshair : MonoBehaviour {

    //variables like texture,rect,position,hit,transform are basically for the crosshair aiming system.
    //basically again we are checking the jet's forward position and see weather its pointing towards the target or not,
    //if it is targetting an enemy then we switch the texture to red versiona and either show which varies accordignly 
    //based on how close it is to centre.
    //to know more about this check "level1GUI" script
	public Texture2D crosshair ;
	public Texture2D redCrosshair;
	/// <summary>
	/// Design resolution; position is given in 1280x800 space and scaled to the real screen in
	/// OnGUI.
	/// </summary>
	public float native_width = 1280;
	public float native_height = 800;
	public Transform jet_trans;
	public Rect position=new Rect(0,0,0,0); //store the location
	public RaycastHit hit; //for shooting raycast to the ground
	bool isEnemy ;
	public bool in_position;
	
	// Update is called once per frame
	void Update () {
		
		//store the raycast in hit variable in form of it name and distance
		in_position = Physics.Raycast(transform.position, transform.forward, out hit, 1000);
		// isEnemy changes only when the ray hits something within 1000 units; a miss leaves the
		// previous colour.
		if(in_position) //if raycast found something the it's position
		{
			if(hit.transform.tag == "enemy_jet") //if it hits a jet then only change crosshair image 
				isEnemy = true;
			else
				isEnemy = false;
		}
		
		
	}
	
	
	void OnGUI()
	{
		float width_ratio, height_ratio; //used for styling between devices
		// e.g. on 1920x1080 the ratios are 1.5 and 1.35, so the crosshair stretches unevenly.
		width_ratio = (Screen.width/native_width);
		height_ratio = (Screen.height/native_height);
		
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(width_ratio, height_ratio, 1)); //after calculation change the GUI matrix
		
		
		
		
		Texture2D crosshair1 = crosshair; //temporary means to store two textures
		if(isEnemy)
			crosshair1 = redCrosshair;
		GUI.DrawTexture(position, crosshair1); //Draw the crosshair
	}
}
