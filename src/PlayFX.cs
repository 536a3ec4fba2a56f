/*
 * Plays the click, buy or crash clip once on this object's AudioSource, with the crash at 0.3
 * volume.
 */
using UnityEngine;

public class PlayFX : MonoBehaviour {
	
	public AudioClip click;
	public AudioClip buy;
	public AudioClip crash;
	
	void  Start (){
	
	}
	
	void  Update (){
	
	}
	
	void  Click (){
		audio.PlayOneShot(click);
	}
	void  Buy (){
		audio.PlayOneShot(buy);
	}
	void  Crash (){
		audio.PlayOneShot(crash,0.3f);
	}
}
