/*
 * Plays a random voice clip from GOVoices on a timer, only when "LangInt" is 1 and "SFX" is 0.
 * Start schedules Talk at 2 s and then every 30 s. Each clip that plays locks Talk until Update
 * has counted more than 60 s.
 */
using UnityEngine;

public class M_GO_Voice : MonoBehaviour {

	public AudioClip[] GOVoices;
	private AudioClip tempVoice;
	private int Arraylenght;
	private bool SFXB;
	private bool istalkavailable;
	private int SFX;
	private int LangInt;
	private float lastPlayTime; 

	// Use this for initialization
	void Start ()
    {

			SFX = PlayerPrefs.GetInt ("SFX");
			if (SFX == 0) {
				SFXB = true;
			} else {
				SFXB = false;
			}
			istalkavailable = true;

			// Talk runs every 30 s but the 60 s lock means at least one call after each clip is
			// skipped.
			InvokeRepeating ("Talk", 2, 30);
		}

		

		void Update ()
	{
		lastPlayTime += Time.deltaTime;

		if (istalkavailable == false && lastPlayTime > 60) {
			istalkavailable = true;
		}
	}
	
	public void Talk () 
    {
			LangInt = PlayerPrefs.GetInt ("LangInt");
			if (LangInt == 1 && istalkavailable) {
				SFX = PlayerPrefs.GetInt ("SFX");
				if (SFX == 0) {
					SFXB = true;
				} else {
					SFXB = false;
				}
				
				Arraylenght = GOVoices.Length;
				// Random.Range with ints excludes the upper bound, so the index runs from 0 to
				// Length - 1.
				Arraylenght = Random.Range (0, Arraylenght);
				tempVoice = GOVoices [Arraylenght];
				if (SFXB) {
					GetComponent<AudioSource> ().PlayOneShot (tempVoice);
				}
				lastPlayTime = 0;
				istalkavailable = false;
			}	
	}
}
