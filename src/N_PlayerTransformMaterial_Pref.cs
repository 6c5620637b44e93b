/*
 * Keeps the saved player color and shows it by setting the main texture of Mat, which every
 * renderer that shares that material picks up.
 */
using UnityEngine;

public class N_PlayerTransformMaterial_Pref : MonoBehaviour
{
    public Material Mat;
    public Texture[] MatTex;
    int PlayerColor;
    // Start is called before the first frame update
    void Start()
    {
        // A missing or negative saved index becomes 0 and is written back before use.
        PlayerColor = PlayerPrefs.GetInt("PlayerColor");
        if (PlayerColor < 1) { PlayerColor = 0; }
        PlayerPrefs.SetInt("PlayerColor", PlayerColor);
        ChangeColor();

    }

    /// <summary>
    /// Each button stores its index from 0 to 4 and then reapplies it, so MatTex needs at least
    /// five entries.
    /// </summary>
    public void GetWhiteColor () {
        PlayerPrefs.SetInt("PlayerColor", 0);
        ChangeColor();
    }
    public void GetRedColor () {
        PlayerPrefs.SetInt("PlayerColor", 1);
        ChangeColor();
    }
    public void GetBlackColor () {
        PlayerPrefs.SetInt("PlayerColor", 2);
        ChangeColor();        
    }
    public void GetYellowColor () {
        PlayerPrefs.SetInt("PlayerColor", 3);
        ChangeColor();        
    }
    public void GetBlueColor () {
        PlayerPrefs.SetInt("PlayerColor", 4);
        ChangeColor();        
    }


    public void ChangeColor () {
        PlayerColor = PlayerPrefs.GetInt("PlayerColor");
        Mat.SetTexture("_MainTex", MatTex[PlayerColor]);
        
    }
}
