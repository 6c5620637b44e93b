/*
 * Plays voice and background clips on the attached AudioSource, in a mode set by VoiceType in
 * Start: 1 schedules Talk after 4 s and then every 20 s, 2 after 2 s and then every 30 s, and 3
 * plays background once. Talk speaks only while the saved "LangInt" is 1, the index LevelInfo uses
 * for Turkish labels, and istalkavailable is set, then clears that flag. Update sets it again once
 * more than 60 s have passed since that Talk.
 */
using UnityEngine;



public class Voice : MonoBehaviour {
	
	public AudioClip[] menuVoices;
	
	public AudioClip[] GOVoices;
	
	private AudioClip tempVoice;
	
	public AudioClip background;
	
	public int VoiceType;
	
	public int Arraylenght;

	bool SFXB;

	bool istalkavailable;

	int SFX;

	int LangInt;

	float lastPlayTime;
	
	// Use this for initialization
	void Start () {

		SFX = PlayerPrefs.GetInt("SFX");
		
		if (SFX == 0)
		
		{
			
			SFXB = true;

		}
		
		else
		
		{
			
			SFXB = false;
		}

		istalkavailable = true;
		
		if(VoiceType == 1)
		{
		InvokeRepeating ("Talk",4f, 20f);
		}
		if(VoiceType == 2)
		{
		InvokeRepeating ("Talk",2f, 30f);
		}
		if(VoiceType == 3)
		
		{



			if (SFXB == true)
			{

				GetComponent<AudioSource>().PlayOneShot(background);
			}
			
		}

	}

	void Update()
	{
		lastPlayTime = lastPlayTime + Time.deltaTime;

		if(!istalkavailable && lastPlayTime > 60)
		{
			istalkavailable = true;
		}

	}
	
	
	public void Talk()
	{

		LangInt = PlayerPrefs.GetInt("LangInt");

		if (LangInt == 1 && istalkavailable == true)
		{

		
		
		SFX = PlayerPrefs.GetInt("SFX");
		
		if (SFX == 0)
		
		{

			SFXB = true;

		}
		
		else
		
		{

			SFXB = false;
		}
		
		
		
		if(VoiceType == 1)
		
		{
			Arraylenght = menuVoices.Length;
			
			// The int overload of Random.Range excludes its upper bound, so with 3 clips the index
			// is 0, 1 or 2.
			Arraylenght = UnityEngine.Random.Range(0,Arraylenght);
			
			tempVoice = menuVoices[Arraylenght];

			if (SFXB == true)
			{
			
				GetComponent<AudioSource>().PlayOneShot(tempVoice);
			}

		}
		
		if(VoiceType == 2)
		
		{



			Arraylenght = GOVoices.Length;
			
			Arraylenght = UnityEngine.Random.Range(0,Arraylenght);
			
			tempVoice = GOVoices[Arraylenght];

			if (SFXB == true)
			{

				GetComponent<AudioSource>().PlayOneShot(tempVoice);
			}
			
		}


			// The cooldown starts even when SFX is off and nothing was played.
			lastPlayTime = 0;

			istalkavailable = false;
		}
		
	}
}
