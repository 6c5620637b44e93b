/*
 * Repeatedly spawns chosenEffect at this object's position and rotation, then destroys that copy
 * after loopTimeLimit seconds.
 */
using UnityEngine;
using System.Collections;

public class loopScript : MonoBehaviour 
{
	public GameObject chosenEffect;
	public float loopTimeLimit = 2f;

	void Start () 
	{
		PlayEffect ();
	}

	public void PlayEffect ()
	{
		StartCoroutine ("EffectLoop");
	}

	IEnumerator EffectLoop ()
	{
		GameObject effectPlayer = Instantiate (chosenEffect, transform.position, transform.rotation);
		yield return new WaitForSeconds (loopTimeLimit);
		Destroy (effectPlayer);
		// Each cycle starts a new coroutine and lets the current one finish.
		PlayEffect ();
	}
}
