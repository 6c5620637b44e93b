using UnityEngine;

public class M_MenuCameraMove : MonoBehaviour {

	private float xMove;
	private float timer;
	// Use this for initialization
	void Start () 
	{
		// Resets the time scale, since a pause in the game can leave it at 0 when the player
		// returns to the menu.
		Time.timeScale = 1;
		xMove = -0.002f;
	}

	// Update is called once per frame
	void Update () 
		{
		timer = timer + Time.deltaTime;
		
		if (timer > 4.0f)
			{
			timer = 0.0f;
			// Reversing every 4 seconds makes the camera sway back and forth; the step is per
			// frame, so the distance depends on frame rate.
			xMove = xMove * -1;
			}

		transform.position = new Vector3(transform.position.x + xMove, transform.position.y, transform.position.z);
		}
}
