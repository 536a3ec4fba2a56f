/*
 * Recenters the world when the player leaves this trigger. The water jumps at once under the jet
 * at height 0. LateUpdate then glides this object toward the same point at 5 units per frame until
 * it arrives.
 */
using UnityEngine;
[System.Serializable]
public class Sky_dome : MonoBehaviour
{
	public Transform jet_transform;
	public Vector3 target;
	public bool new_position;
	public Transform water;
	public virtual void Start ()
	{

	}
	public virtual void LateUpdate ()
	{
		// MoveTowards never overshoots, so the equality check eventually succeeds and clears
		// new_position.
		if(new_position&&transform.position!=target)
			transform.position=Vector3.MoveTowards(transform.position, target, 5);
		else if(new_position&&transform.position==target)
			new_position=false;

	}
	public virtual void OnTriggerExit (Collider player)
	{
		if(player.CompareTag("Player")) 
		{
			Debug.Log("world Ends! Hurry Up Man! Expand It Now. ");
			water.position=new Vector3(jet_transform.position.x, 0, jet_transform.position.z);
			new_position=true;
			target = new Vector3(jet_transform.position.x, 0, jet_transform.position.z);
		}
	}
}
