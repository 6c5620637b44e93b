using UnityEngine;

public class lightScriptLong : MonoBehaviour {

	private bool Impact;
	public float Sqr;
	
	// Use this for initialization
	void Start () {
		Impact = true;

		gameObject.GetComponent<Light> ().intensity = 5;
		// Squared intensity that keeps its sign, so 5 gives 25.
		Sqr = gameObject.GetComponent<Light> ().intensity * gameObject.GetComponent<Light> ().intensity * (gameObject.GetComponent<Light> ().intensity < 0 ? -1 : 1);

		
	}
	
	// Update is called once per frame
	void Update () {
		if (Impact) {
			// Removes 25 × 0.18 = 4.5 a second at any frame rate, so the light is gone in about
			// 1.1 s (67 frames at 60 fps); a paused frame removes nothing.
			gameObject.GetComponent<Light> ().intensity -= Time.deltaTime * Sqr * 0.18f;

			if (gameObject.GetComponent<Light>().intensity <= 0) 
			{
				Destroy (gameObject);
			}
		}
	}
}
