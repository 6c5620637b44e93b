/*
 * Plays the background clip once at scene start, but only when the stored "SFX" setting is 0,
 * which here means sound on.
 */
using UnityEngine;

public class M_Background_Voice : MonoBehaviour {
    public AudioClip background;
    private bool SFXB;
    private int SFX;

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

        if (SFXB) { GetComponent<AudioSource>().PlayOneShot(background); }
	
	}
}
