/*
 * Plays clickSoundA once on the attached AudioSource whenever GetClickSound is called, but only
 * while the saved "SFX" preference is 0.
 */
using UnityEngine;

public class clicksound : MonoBehaviour {

	public AudioClip clickSoundA;

	int SFX;
	
	void Start () {
	
	}
	
	public void GetClickSound()
	{	
		SFX = PlayerPrefs.GetInt("SFX");
		
		if (SFX == 0)
		{

			GetComponent<AudioSource>().PlayOneShot(clickSoundA);

		}
		
	}
}
