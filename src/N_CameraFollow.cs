/*
 * Moves the camera after FollowObject on each physics step. During play it keeps its own X and
 * sets Y and Z from the target's position and the offsets. Robot mode divides the target's height
 * by 1.6 instead of 1.5. After game over it eases toward a point 6 above and 20 along Z from the
 * target.
 */
using UnityEngine;

public class N_CameraFollow : MonoBehaviour {

	public GameObject FollowObject;
	public float FollowX;
	public float FollowY;
	public float FollowZ;

	private float newX;
	private float newY;
	private float newZ;

	private Transform FOTransform;
	private N_GameManager GM;
	private Vector3 deadCam;
	private float timer;

	// Use this for initialization
	void Start () 
	{
		GM = GameObject.Find("GameManager").GetComponent<N_GameManager>();
		
		FOTransform = FollowObject.transform;
		newX = FOTransform.position.x - FollowX;
		newZ = FOTransform.position.z - FollowZ;
		newY = FollowY + FOTransform.position.y/1.5F;
	}
	
	// Update is called once per frame
	void FixedUpdate ()
	{
		FOTransform = FollowObject.transform;

		if (timer < 2f) 
		{
			timer = timer + Time.deltaTime;
		}

		if(GM.isGameOver)
		{
			// X Position
			newX = FOTransform.position.x;
			
			// Y Position
			newY = FOTransform.position.y + 6;
			
			// Z Position
			newZ = FOTransform.position.z + 20;
			
			deadCam = new Vector3 (newX, newY, newZ);
			
			// Covers 5 percent of the remaining gap each step, so the approach slows as the camera
			// nears the point.
			transform.position = Vector3.Lerp(transform.position, deadCam, 0.05f);
		}
		else
		{
			if (GM.isRobot)
			{
				// X Position
				newX = FOTransform.position.x - FollowX;
				
				// Z Position
				newZ = FOTransform.position.z - FollowZ;
				
				// Y Position
				newY = FollowY + FOTransform.position.y/1.6F;
			}
			else
			{
				// X Position
				newX = FOTransform.position.x - FollowX;
				
				// Z Position
				newZ = FOTransform.position.z - FollowZ;
				
				// Y Position
				newY = FollowY + FOTransform.position.y/1.5F;
			}

			// Movement is held for the first second. For example, with FollowY 3 and a target
			// height of 1.5 on the 1.5 path, Y becomes 3 + 1 = 4.
			if (timer >= 1) 
			{
				transform.position = new Vector3 (transform.position.x, newY, newZ);
			}
		}

	}
}
