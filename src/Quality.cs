/*
 * Deactivates this GameObject in Awake when LevelInfo.PoorQuality is true; otherwise it does so
 * one second later, but only if GetLightOff is set.
 */
using UnityEngine;

public class Quality : MonoBehaviour {

	public bool GetLightOff;


	// Use this for initialization
	void Awake () {

		if(LevelInfo.PoorQuality == true)
		{
			gameObject.SetActive(false);

		}
		else
		{
				Invoke("offlight",1);
		}
	
	}

	void offlight()
	{
		if(GetLightOff == true)
		{
			
			gameObject.SetActive(false);
		}
	}

}
