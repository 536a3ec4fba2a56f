/*
 * Stops every listed particle emitter after time seconds, then destroys the whole object maxTime
 * seconds later, so particles already emitted remain until then.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class DestroyRubble : MonoBehaviour 
{
	public float maxTime;
	public ParticleEmitter[] particleEmitters;
	public float time;
	private int i;
	public DestroyRubble()
	{
		maxTime=3;
	}
	public virtual IEnumerator Start ()
	{
		yield return new WaitForSeconds(time);
		for(i = 0;i < particleEmitters.Length ;i++)
		{
			particleEmitters[i].emit = false;
		}
		yield return new WaitForSeconds(maxTime);
		Destroy(gameObject);
	}
}
