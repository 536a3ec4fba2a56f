/*
 * Declares an empty MonoBehaviour component with no fields or behaviour of its own.
 */
using UnityEngine;
[System.Serializable]
public class MenuGUI : MonoBehaviour {
	
}
