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
			// At 60 fps each frame removes 49 × 0.0001 × 60 ≈ 0.29, so the light is gone in about
			// 24 frames.
			gameObject.GetComponent<Light> ().intensity -= 1 / Time.deltaTime * Sqr * 0.0001f;

			if (gameObject.GetComponent<Light>().intensity <= 0) 
			{
				Destroy (gameObject);
			}
		}
	}
}
