/*
 * Marks this object's position in the Scene view with the circle.jpg gizmo icon.
 */
using UnityEngine;

[System.Serializable]
public class way_gizmo : MonoBehaviour {
	public virtual void  OnDrawGizmos (){
				Gizmos.DrawIcon (this.transform.position, "circle.jpg", true);
		}
}
