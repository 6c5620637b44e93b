using UnityEngine;

/// <summary>
/// Asks for an interstitial ad when the scene starts.
/// </summary>
public class A_StartInterstitial : MonoBehaviour {

	// Use this for initialization
	void Start () {
		UM_AdManager.StartInterstitialAd();
	}
	

}
