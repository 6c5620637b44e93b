/*
 * Spins the object every frame at xSpeed, ySpeed and zSpeed degrees per second.
 */
using UnityEngine;

public class KunaiRotation : MonoBehaviour 
{
	public float xSpeed, ySpeed, zSpeed;

	void Start () {
	
	}
	
	void Update ()
	{
		transform.Rotate (xSpeed * Time.deltaTime, ySpeed * Time.deltaTime, zSpeed * Time.deltaTime);

	}
}
