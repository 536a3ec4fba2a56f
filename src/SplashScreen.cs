/*
 * Draws a background texture at a 1280x800 design resolution, then on first run counts 300 frames,
 * or on a later run with ad_checker at 1 starts at once, before launching load_main_menu. That
 * coroutine enables com_gui, stops the background drawing, then a second later creates an
 * AdmobInterstitial object and disables com2.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class SplashScreen : MonoBehaviour {
	
	public   float native_width  = 1280;
	public   float native_height  = 800;
	public Texture2D  background  ;
	public   Rect r1  = new Rect (0, 0, 0, 0);
	public   Rect r2  = new Rect (0, 0, 0, 0);
	public   GUISkin guiSkin  ;
	public   string textOnScreen  = "LOADING PLEASE WAIT....!!!";
	
	[System.NonSerialized]
	public static  int ad_checker ;	
	private bool check ;
	
	private bool called ;
	public   GameObject  PlayServices  ;//add in inspector
	public   GameObject  cam  ;// add in inspector
	public   int  i  ;
	
	
	[System.NonSerialized]
	public static  int ads_locker ;
	public gui com_gui  ;//add in inspector
	public SplashScreen com2  ;
	[System.NonSerialized]
	public static  int ads_looper ;
	public virtual void  OnEnable (){
	}

	// Use this for initialization
	public virtual void  Start (){
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		check = false;
		called = false;
	}
	
	public virtual void  OnGUI (){
		// Scale factors map the design size to the screen, e.g. 1920x1200 gives rx = ry = 1.5.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));
		
		// check turns true half a second into load_main_menu, which hides the background.
		if (check == false) {
			GUI.DrawTexture (r2, background);
		}
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		
		if (ad_checker == 0) {
			if (i < 300) {
				i++;
			}
				
			// Bumping i to 301 stops this firing again, and called blocks the else branch from
			// restarting the coroutine.
			if (i == 300) {			
				ad_checker++;
				i++;
				called = true;
				StartCoroutine_Auto (load_main_menu ());
			}
			
				
			
		} else if (ad_checker == 1) {
			if (!called) {				
				StartCoroutine_Auto (load_main_menu ());
				called = true;
			}
				
			
		}
		
	}
	
	public virtual System.Collections.IEnumerator load_main_menu (){
		yield return new WaitForSeconds (0.5f);
		
		com_gui.enabled = true;
		
		
		check = true;
		yield return new WaitForSeconds (1);
		show_ads ();
		com2.enabled = false;
	}
	
	
	
	public virtual void  show_ads (){
		GameObject Display_Ads = new GameObject ();

		// The component type is looked up by its name at runtime.
		Display_Ads.AddComponent ("AdmobInterstitial");

	}
}
