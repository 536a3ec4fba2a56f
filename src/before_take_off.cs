/*
 * Activates the jet stored as "jet_at_selection", hiding b1 and b2 for the first jet, and pushes
 * the body forward each frame until take-off.
 */
using UnityEngine;

[System.Serializable]
public class before_take_off : MonoBehaviour
{
	public GameObject[] total_jets;
	public GameObject b1;
	public GameObject b2;
	public virtual void Awake ()
	{
		if (PlayerPrefs.GetInt ("jet_at_selection") == 1) {
			total_jets [0].active = true;
			b1.active = false;
			b2.active = false;
		} else if (PlayerPrefs.GetInt ("jet_at_selection") == 2)
			total_jets [1].active = true;
	}
	public virtual void Update ()
	{
		if (!PlayerControls.take_off)
			rigidbody.AddRelativeForce (0, 0, 2);
	}
}
