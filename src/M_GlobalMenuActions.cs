/*
 * Holds the menu's localized texts, store and social links, and the button handlers. textSet picks
 * the share, rate and quit texts by the stored "LangInt" and always sets the links. Start calls
 * it, and ShareText and DialogPopUp call it again before logging. The other methods open links,
 * toggle the stored "SFX" flag, or submit the stored high score to the "leaderboard_Tabela"
 * leaderboard or show it through UM_GameServiceManager.
 */
using UnityEngine;

public class M_GlobalMenuActions : MonoBehaviour
{
    public string Android_DigerOyunlar_URL;
    public string Android_Rate_URL;
    public string Android_Rate_Text;

    public string IOS_AppUrl;

    public string IOS_DevUrl;

    public string Paylas;
    public string Paylas2;
    public string Cikis;
    public string Cikis2;
    public string FB_link;
    private int LangInt;
    private int HighScore;

    public Texture2D shareTexture;
    public int score;
    // Use this for initialization
    void Start()
    {
        textSet();
    }

    /// <summary>
    /// Every branch tests a separate value. A LangInt outside 0–5 therefore matches none of them,
    /// and the text fields keep whatever they held before, such as Inspector values.
    /// </summary>
    public void textSet()
    {
        LangInt = PlayerPrefs.GetInt("LangInt");
        
        if (LangInt == 0)
        {
            Paylas = "Share Race Run Transformers";
            Paylas2 = "Race Run Transformers in the stores ! Iphone/Ipad: https://apps.example/ios , Google Play: https://apps.example/android  ";
            Android_Rate_Text = "Rate Şahin Abi";

            Cikis = "Quit Game";
            Cikis2 = "Do you want to quit ?";
        }

        if (LangInt == 1)
        {
            Paylas = "Şahin Abinizi Paylaşın";
            Paylas2 = "Şahin Abi marketlerde! Iphone/Ipad: https://apps.example/ios , Google Play: https://apps.example/android  ";
            Android_Rate_Text = "Şahin Abiye Oy verin";
            Cikis = "Oyundan Çık";
            Cikis2 = "Oyundan çıkmak ister misiniz ?";
        }

        if (LangInt == 2)
        {
            Paylas = "Compartir Su Race Run Transformers";
            Paylas2 = "Sahin Race Run Transformers! Iphone/Ipad: https://apps.example/ios , Google Play: https://apps.example/android  ";
            Android_Rate_Text = "Şahin Abi de tasa";
            Cikis = "salir del juego";
            Cikis2 = "Qué quiere dejar de fumar?";
        }

        // Languages 3, 4 and 5 leave Android_Rate_Text unchanged, so it keeps its earlier value.
        if (LangInt == 3)
        {
            Paylas = "Поделиться ристалище бегут Трансформаторы";
            Paylas2 = "Ристалище бегут Трансформаторы! Iphone/Ipad: https://apps.example/ios , Google Play: https://apps.example/android  ";
            Cikis = "Выйти из игры";
            Cikis2 = "Вы хотите, чтобы выйти из игры";
        }
        if (LangInt == 4)
        {
            Paylas = "比赛变压器运行";
            Paylas2 = "比赛变压器运行! Iphone/Ipad: https://apps.example/ios , Google Play: https://apps.example/android  ";
            Cikis = "退出游戏";
            Cikis2 = "你想退出";
        }

        if (LangInt == 5)
        {
            Paylas = "Compartir Su Sahin Race Run Transformers";
            Paylas2 = "Sahin Race Run Transformers! Iphone/Ipad: https://apps.example/ios , Google Play: https://apps.example/android  ";
            Cikis = "sair do Jogo";
            Cikis2 = "Você quer parar de fumar";
        }

        // The link fields are set after the language branches and do not depend on LangInt.
        Android_DigerOyunlar_URL = "market://search?q=pub:Example Games";
       

        Android_Rate_URL = "market://details?id=com.example.runner";

        IOS_AppUrl = "https://apps.example/app/runner";

        IOS_DevUrl = "https://apps.example/developer/example-games";
        FB_link = "https://social.example/examplegames";
    }
    /// <summary>
    /// Refreshes the texts so a language change since Start is picked up. After that it only writes
    /// a log line.
    /// </summary>
    public void ShareText()
    {
        textSet();
        Debug.Log("ShareText");
    }


    public void OpenCubeRider()
    {
        Application.OpenURL("https://apps.example/app/cube-rider");
    }
	
	/// <summary>
	/// Only logs the rating URL; no page is opened here.
	/// </summary>
	public void OpenRatingPage () {
		Debug.Log ("OpenRatingPage" + Android_Rate_URL);
    }
	
	

	/// <summary>
	/// FB_link is set by textSet, which Start has already run, so the link is filled before any
	/// button press.
	/// </summary>
	public void OpenFB ()
    {
			Application.OpenURL (FB_link);
	}

	public void OpenDeveloperPage () {
	}
	
	/// <summary>
	/// Like ShareText, this reloads the texts for the current language and then only logs.
	/// </summary>
	public void DialogPopUp () {
        textSet();
        Debug.Log("cikis");
    }

    /// <summary>
    /// Flips "SFX" between 0, sound on, and 1, sound off.
    /// </summary>
    public void SoundOnOff()
    {
        if (PlayerPrefs.GetInt("SFX") == 0)
        {
            PlayerPrefs.SetInt("SFX", 1);
        }
        else
        {
            PlayerPrefs.SetInt("SFX", 0);
        }
    }

    public void GameServiceConnect()
    {
    }

    /// <summary>
    /// Both post methods submit the stored high score to the leaderboard.
    /// </summary>
    public void PostScore()
    {
        HighScore = PlayerPrefs.GetInt("HighScore");
        UM_GameServiceManager.Instance.SubmitScore("leaderboard_Tabela", HighScore);
    }

    public void PostHighScore()
    {
        HighScore = PlayerPrefs.GetInt("HighScore");
        UM_GameServiceManager.Instance.SubmitScore("leaderboard_Tabela", HighScore);
    }

    /// <summary>
    /// Opens the leaderboard UI for the same leaderboard ID that the post methods submit to.
    /// </summary>
    public void ShowScoreBoard()
    {
        UM_GameServiceManager.Instance.ShowLeaderBoardUI("leaderboard_Tabela");
    }
}
