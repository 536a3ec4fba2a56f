/*
 * Pushes the ally forward each frame until the player has taken off, then enables its
 * Ally_controls component and turns itself off.
 */
using UnityEngine;
[System.Serializable]
public class for_ally_start : MonoBehaviour 
{
	private int i;
	private float speed;
	public for_ally_start()
	{
		i=1;
		speed=2.1f;
	}
	public virtual void LateUpdate (){
		if(!PlayerControls.take_off)
			rigidbody.AddRelativeForce(0,0,speed);
		else if(PlayerControls.take_off)
		{
			Ally_controls call_script=(Ally_controls)gameObject.GetComponent("Ally_controls");
			call_script.enabled=true;
			enabled=false;
		}
	}
}
