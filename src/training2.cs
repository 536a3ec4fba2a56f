/*
 * Shows an altitude prompt after take-off. OnGUI scales the GUI from a 1280 by 800 layout and
 * draws the label once its pass counter exceeds 90.
 */
using UnityEngine;
[System.Serializable]
public class training2 : MonoBehaviour 
{
	float native_width;
	float native_height;
	GameObject player;
	int height;
	Transform jet_transform;
	public Rect testingR;
	public GUISkin skin1;
	private int i;
	public training2()
	{
		native_width = 1280;
		native_height = 800;
		testingR=new Rect(0,0,100,100);
	}
	public virtual void Awake ()
	{
		player=GameObject.FindGameObjectWithTag("Player");
		jet_transform=player.transform;
		
	}
	public virtual void Update ()
	{
		if(jet_transform!=null)
		height=(int)(jet_transform.position.y*10);
	}
	public virtual void OnGUI ()
	{
		// On a 1920 by 1200 screen both scales are 1.5.
		float scale_width = Screen.width /native_width;
		float scale_height = Screen.height /native_height;
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (scale_width, scale_height, 1));
		// i counts OnGUI passes after take-off and keeps growing.
		if(PlayerControls.take_off)
			i++;
		if(PlayerControls.take_off&&i>90)
			GUI.Label(testingR,"Tilt Screen Down Untill gain a height of 1000",skin1.customStyles[5]);
	}
}
