/*
 * Counts hits on a training target in static fields read by the tutorial. Jet bullets and rockets
 * entering its trigger bump separate counters, a colliding player is told to explode, and becoming
 * visible sets seen.
 */
using UnityEngine;
[System.Serializable]
public class cube : MonoBehaviour 
{
	static public int bullet_count;
	static public int rocket_count;
	/// <summary>
	/// Static, so all cubes share these values, and each Awake resets them.
	/// </summary>
	static public bool seen;
	public virtual void Awake ()
	{
		bullet_count=0;
		rocket_count=0;
		game_control.level_mission=1;
		seen=false;
	}
	public virtual void OnTriggerEnter (Collider bullet)
	{
		if(bullet.gameObject.CompareTag("jet_bullet"))
			bullet_count++;
		else if(bullet.gameObject.CompareTag("rocket"))
			rocket_count++;
		else if(bullet.gameObject.CompareTag("Player"))
            bullet.SendMessage("explode");
	}
	public virtual void ship_hit ()
	{
		
	}
	public virtual void explode ()
	{
		
	}
	public virtual void OnBecameVisible ()
	{
		Debug.Log("cube object has been seen");
		seen=true;
	}
}
