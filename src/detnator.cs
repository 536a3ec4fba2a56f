/*
 * Destroys its own game object after a fixed count of frames, counted in LateUpdate.
 */
using UnityEngine;
[System.Serializable]
public class detnator :MonoBehaviour {
	
	private int i;
	
	public detnator (){
		 i = 1;
		}
			
	public virtual void  Awake (){
		}
		
	void  Start (){
			
	}
	 
	public virtual void  LateUpdate (){
			
		i++;
		// i starts at 1 and rises once per frame, so destruction happens on the 149th LateUpdate.
		if(i == 150)
		getout();
	}
		
		
	public virtual void  getout (){
			Destroy (gameObject);
	}
	
}
