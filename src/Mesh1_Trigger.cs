/*
 * An empty MonoBehaviour with no fields or callbacks, so attaching it adds no behaviour.
 */
using UnityEngine;
[System.Serializable]
public class Mesh1_Trigger : MonoBehaviour {
	
}
