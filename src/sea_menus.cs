/*
 * Draws a horizontally scrolling row of six sea level buttons, laid out for 1280 by 800 and scaled
 * to the screen. Next and Prev step next_sea_value between 0 and 5. Update eases the offset i
 * toward 400 pixels per step, matching the 400-pixel spacing between buttons, so each step slides
 * the row by one button.
 */
using UnityEngine;

[System.Serializable]
public class sea_menus : MonoBehaviour {
	
	public float native_width;
	public float native_height;
	public Rect r2;
	public GUIStyle NextBtn;
	public GUIStyle PrevBtn;
	public GUIStyle shield_sea_level;

	public float next_sea_value;
	public int lerped;
	
	public float i;
	
	void  Update (){
		// Lerp with factor 0.2 closes a fifth of the remaining gap each frame. From 0 toward 400,
		// i goes 80, 144, 195.2, approaching the target over many frames.
		if(i != next_sea_value*400)
			i = Mathf.Lerp(i,next_sea_value*400,0.2f);
		}
	 void  OnGUI (){
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));
		
		///Next Button
		
		if (GUI.Button (new Rect (1170, 575, 100, 100), string.Empty, NextBtn)) {
			// The cap of 5 puts i at 2000, which moves Level6 to x 150, the slot Level1 starts in.
			if(next_sea_value < 5)
			next_sea_value = next_sea_value + 1;
		}
		
		//PRev Button
		if (GUI.Button (new Rect (25, 575, 100, 100), string.Empty, PrevBtn)) {
			if(next_sea_value > 0)
			next_sea_value = next_sea_value - 1;
			Debug.Log ("prev button");
			
		}
		
		//Level1
		if( GUI.Button (new Rect (150-i, 302, 214 , 315),"Level1", shield_sea_level)){Debug.Log ("sea_level");}
		
		//Level2
		if( GUI.Button (new Rect (550-i, 302, 214 , 315),"Level2", shield_sea_level)){Debug.Log ("sea_level");}
		// The level buttons only log a message when pressed.
		if( GUI.Button (new Rect (950-i, 302, 214 , 315),"Level3", shield_sea_level)){Debug.Log ("sea_level");}
		if( GUI.Button (new Rect (1350-i, 302, 214 , 315),"Level4", shield_sea_level)){Debug.Log ("sea_level");}
		if( GUI.Button (new Rect (1750-i, 302, 214 , 315),"Level5", shield_sea_level)){Debug.Log ("sea_level");}
		if( GUI.Button (new Rect (2150-i, 302, 214 , 315),"Level6", shield_sea_level)){Debug.Log ("sea_level");}
	
	}
	
	
	
	public sea_menus (){
		native_width = 1280;
	 native_height = 800;
	r2 = new Rect(0, 0,0,0);
		}
}
