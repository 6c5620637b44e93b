/*
 * Each frame moves this object to x 0, y 0 and a z equal to FollowObject's z plus FollowZ, so it
 * keeps a fixed offset along z only.
 */
using UnityEngine;

public class SpawnerScrollV2 : MonoBehaviour 
{
	public GameObject FollowObject;

	public float FollowX;

	public float FollowY;

	public float FollowZ;

	private float newX;

	private float newY;

	private float newZ;
	
	void Start () 
	{
	
	}
	

	void Update () 
	{
		newZ = FollowObject.transform.position.z + FollowZ;

		transform.position = new Vector3(0,0,newZ);

	}
}
