using UnityEngine;

public class enemy_explode : MonoBehaviour {

	public GameObject detnator ;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Spawns the explosion at the current pose before this object is removed.
	/// </summary>
	public void explode()
	{
		Instantiate(detnator,this.transform.position,this.transform.rotation); //instantiate explode prefab
		Destroy(gameObject);
	}
}
