using UnityEngine;
[System.Serializable]
public class AudioPause : MonoBehaviour {
	public bool isMusic  ;// set in Unity editor
	// Use this for initialization
	public virtual void  Start (){
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		// Re-applied every frame, so the mute state follows GameManager settings changes without
		// any notification.
		if(isMusic == false)
		{
			if(GameManager.isSoundMute == false)
			{
				audio.mute = false;
			}
			else if(GameManager.isSoundMute == true)
			{
				audio.mute = true;
			}
		}
		// Music sources obey isMusicMute; all others obey isSoundMute.
		if(isMusic == true)
		{
			if(GameManager.isMusicMute == false)
			{
				audio.mute = false;
			}
			else if(GameManager.isMusicMute == true)
			{
				audio.mute = true;
			}
		}
		
	}
}
