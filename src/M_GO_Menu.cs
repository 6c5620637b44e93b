/*
 * Runs the game-over screen. Start reads the last run's results and the sound settings from
 * PlayerPrefs, turns the run's score into coins added to the saved total, and stores a new high
 * score. It then fills the three text labels and opens the panels one second later. The public
 * methods serve the screen's buttons: replay (with an interstitial on every second replay), main
 * menu, quit, click sound, leaderboard submit and a store link.
 */
using UnityEngine;
using UnityEngine.UI;

public class M_GO_Menu : MonoBehaviour 
{
	public GameObject GOUI;
	public GameObject ScoreUI;
	public GameObject TextObject;//gamer over
	public GameObject AltinTextObject;
	public GameObject CoinTextObject;
	public GameObject ScoreTextObject;
	
	
	public AudioClip ScoreSound;
	
	public AudioClip clickSound;
	
	private Text ScoreText;
	private Text CoinText;
	private Text AltinText;
	
	private int Coins;
	private int PassedCars;
	private int LevelScore;
	private bool ScoreCalculated;

	private int Music;
	private int SFX;

	public bool SFXB;
	public bool MusicB;

	public float invokeTime;
	private int HighScore;
	
    // Use this for initialization
    void Start ()
    {
		HighScore = PlayerPrefs.GetInt ("HighScore");
		LevelInfo.Coin = PlayerPrefs.GetInt ("TotalCoin");
		SFX = PlayerPrefs.GetInt("SFX");
		Music = PlayerPrefs.GetInt ("Music");
		// SFX uses 0 for on, while Music uses 1 for on.
		if (SFX == 0) {
			SFXB = true;
		} else {
			SFXB = false;
		}
		
		if (Music == 1) { MusicB = true; }
		else { MusicB = false; }

		Coins = PlayerPrefs.GetInt("LG_Coins");
		PassedCars = PlayerPrefs.GetInt("LG_PassedCars");
		LevelScore = PlayerPrefs.GetInt("LG_LevelScore");
		
		CoinText = CoinTextObject.GetComponent<Text>();
		AltinText = AltinTextObject.GetComponent<Text>();
		ScoreText = ScoreTextObject.GetComponent<Text>();
		PassedCars = 1;
		// Integer division: Coins of 2 gives 3 / 3 = 1, and Coins of 3 or more gives 0, which the
		// check below raises to 0.001.
		invokeTime = 3 / (Coins + PassedCars);
		if (invokeTime < 0.001f)
		{
			invokeTime = 0.001f;
		}
		
		
		PlayerPrefs.SetInt ("GO_LevelScore", LevelScore);
		// HighScore still holds the value read before this write, so this test and the leaderboard
		// test below both fire only on a new record.
		if (LevelScore > HighScore) {
			PlayerPrefs.SetInt("HighScore", LevelScore);
		}
		// Integer division: a score of 10 earns 3 coins.
		LevelInfo.LevelCoin = LevelScore / 3;
		LevelInfo.Coin += LevelInfo.LevelCoin;
		PlayerPrefs.SetInt ("TotalCoin", LevelInfo.Coin);	


		CoinText.text = LevelInfo.Coin.ToString ();
		AltinText.text = LevelInfo.LevelCoin.ToString ();	
		ScoreText.text = LevelScore.ToString ();
		
		// The one-second delay lets the scene show before GOUIOpen turns on both panels.
		Invoke("GOUIOpen", 1);
		
		if (LevelScore > HighScore) 
		{
			UM_GameServiceManager.Instance.SubmitScore("leaderboard_Tabela", LevelScore);
		}
    }
	
	public void GOUIOpen ()
    {
			GOUI.SetActive (true);
			ScoreUI.SetActive (true);
	}
	
	public void GOScoreSubmit ()
    {
		UM_GameServiceManager.Instance.SubmitScore("leaderboard_Tabela", LevelScore);
	}
	
	public void Replay ()
    {
        // Without a recorded level name there is nothing to replay, so the level selector loads
        // instead.
        if (LevelInfo.Level_Name == null)
        {
            Application.LoadLevel("Level_Selector");
        }
        else
        {
            int reklamGo;
            // ReplayCount alternates 0 and 1: a stored 0 shows no ad and saves 1; a stored 1 shows
            // an ad, becomes 2 and is reset to 0.
            reklamGo = PlayerPrefs.GetInt("ReplayCount");
            if (reklamGo > 0)
            {
                UM_AdManager.StartInterstitialAd();
            }
            reklamGo++;
            if (reklamGo == 2) { reklamGo = 0; }
            PlayerPrefs.SetInt("ReplayCount", reklamGo);
            Application.LoadLevel(LevelInfo.Level_Name);
        }
    }
	public void MainMenu () 
    {
		Application.LoadLevel ("Menu");
	}
	
	public void ExitGame () 
    {
        Application.Quit ();
	}
	
	public void ClickSound () 
    {
		if (SFXB)
		{
		GetComponent<AudioSource> ().PlayOneShot (clickSound);
		}
	} 


	public void OpenCubeRider()
	{
		Application.OpenURL ("https://apps.example/details?id=com.example.cuberider");
	}

}
