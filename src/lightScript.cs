using UnityEngine;

public class lightScript : MonoBehaviour {

	private bool Impact;
	public float Sqr;
	
	// Use this for initialization
	void Start () {
		Impact = true;

		gameObject.GetComponent<Light> ().intensity = 7;
		// Squared intensity that keeps its sign, so 7 gives 49.
		Sqr = gameObject.GetComponent<Light> ().intensity * gameObject.GetComponent<Light> ().intensity * (gameObject.GetComponent<Light> ().intensity < 0 ? -1 : 1);

	}
	
	// Update is called once per frame
	void Update () {
		if (Impact) 
		{
			// Removes 49 × 0.36 ≈ 17.6 a second at any frame rate, so the light is gone in about
			// 0.4 s (24 frames at 60 fps); a paused frame removes nothing.
			gameObject.GetComponent<Light> ().intensity -= Time.deltaTime * Sqr * 0.36f;

			if (gameObject.GetComponent<Light>().intensity <= 0) 
			{
				Destroy (gameObject);
			}
		}
	}
}
