/*
 * Scales the immediate-mode GUI so layouts written for a 1280 by 800 screen stretch to the actual
 * screen size; no controls are drawn.
 */
using UnityEngine;
[System.Serializable]
public class main_menu : MonoBehaviour
{
    public float native_width;
	public float native_height;
	public Rect r1;
	public Rect r2;
	public GUISkin skin1;

	private bool sea_mission;
	private bool land_mission;
	private bool who_know;
	void  Awake (){
	}
	void  OnGUI (){
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));
	}

	public main_menu() {
		native_width = 1280;
		native_height = 800;
		// native_width-native_width+100 is always 100, and native_height-700 is 100 for the
		// default height, so both rectangles start at (100, 100).
		r1 = new Rect(native_width-native_width+100, native_height-700, 256, 256);
		r2 = new Rect(native_width-native_width+100, native_height-700, 100, 50);
	}
}
