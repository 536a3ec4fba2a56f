using UnityEngine;
/// <summary>
/// Has no fields or logic, so attaching it changes no behaviour.
/// </summary>
[System.Serializable]
public class sea_levels : MonoBehaviour {
	// Use this for initialization
	void  Start (){
		}

	// Update is called once per frame
	void  Update (){
		}
}
