using UnityEngine;

public class MenuCameraMove : MonoBehaviour {

	public float xMove;
	public float timer;
	// Use this for initialization
	void Start () 
	{
		// Sets the time scale back to 1 so that movement runs again after a pause left it at 0.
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
			// Flipping the sign every 4 seconds makes the per-frame step swing the camera back and
			// forth.
			xMove = xMove * -1;
			}

		transform.position = new Vector3(transform.position.x + xMove, transform.position.y, transform.position.z);
	}
}
