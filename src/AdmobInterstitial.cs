/*
 * Loads an interstitial ad through an Android Java object at wake-up, then polls it each frame and
 * shows it on the first frame it reports loaded.
 */
using System;
using UnityEngine;
[System.Serializable]
public class AdmobInterstitial : MonoBehaviour
{
	private static AdmobInterstitial s_Controller = null;
	private static AndroidJavaObject jo;
	private static int iTime;

	public bool bol_;
	public static string InterUnit_Id="YOUR_INTERSTITIAL_AD_UNIT_ID";
	public AdmobInterstitial()
	{
		bol_=true;
	}

	public virtual void Awake()
	{
		s_Controller = this;
		jo = new AndroidJavaObject("com.example.googleplayplugin.playads");
		jo.Call("playintads",new object[]{InterUnit_Id});
	}

	public virtual void Update()
	{
		// bol_ is cleared before the display call, so the ad is shown only once unless bol_ is set
		// true again.
		if(jo.Call<bool>("isInterstitialLoaded") && bol_)
		{
			bol_=false;
			jo.Call("displayInterstitial");
		}
	}
}
