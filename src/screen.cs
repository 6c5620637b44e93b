/*
 * Starting one second after Start, spawns ShootProjectile every second at ShootPositionObject,
 * using this object's rotation.
 */
using UnityEngine;

public class screen : MonoBehaviour 
{
	public GameObject ShootProjectile;
	public GameObject ShootPositionObject;

	void Start ()
	{
		InvokeRepeating ("ShootSpeed", 1, 1);
	}

	void ShootSpeed ()
	{
		Instantiate (ShootProjectile, ShootPositionObject.transform.position, transform.rotation);
	}
}
