/*
 * Plays one randomly chosen clip from musics when the saved SFX setting is 0, which is also the
 * default.
 */
using UnityEngine;

public class Music : MonoBehaviour {

	public AudioClip[] musics;
	private AudioClip tempVoice;
	private bool SFXB;
	private int SFX;
	private int Arraylenght;

	// Use this for initialization
	void Start ()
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
		
		Arraylenght = musics.Length;
		// The integer Random.Range excludes its upper bound, so the index stays between 0 and
		// Length minus 1.
		Arraylenght = Random.Range(0,Arraylenght);
		tempVoice = musics[Arraylenght];
		
		if(SFXB)
		{
			GetComponent<AudioSource>().PlayOneShot(tempVoice);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// On the first activation this runs before Start, while SFXB is still false, so that first
	/// clip comes from Start.
	/// </summary>
	void OnEnable()
	{
		Arraylenght = musics.Length;
		Arraylenght = Random.Range(0,Arraylenght);
		tempVoice = musics[Arraylenght];
		
		if(SFXB)
		{
			GetComponent<AudioSource>().PlayOneShot(tempVoice);
		}
	}
}
