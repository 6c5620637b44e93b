using UnityEngine;

/// <summary>
/// Has no behaviour, because the Start callback is empty.
/// </summary>
public class A_StartInterstitial : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	

}
