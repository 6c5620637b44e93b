/*
 * HUD and pause control for the level. Start shows the splash, finds the N_GameManager on the
 * object named GameManager, shows the controls and caches Text components. It also schedules
 * MessageView once a second. Each frame Update copies speed, passed cars, coins and score from the
 * manager, plus health and energy from LevelInfo, and hides the splash after about 1.1 seconds.
 * HealthUp and EnergyUp show one notice that MessageView later hides. PauseButton toggles pause,
 * mirrors it to the manager, sets the time scale and swaps panels.
 */
using UnityEngine;
using UnityEngine.UI;

public class M_PauseMenu : MonoBehaviour
{
	public GameObject ControlUI;
	public GameObject PauseUI;
	public GameObject SplashUI;
	public bool Pause;

	public GameObject ScoreTextObject;
	public GameObject ScoreUpTextObject;
	public GameObject HealthUpTextObject;
	public GameObject EnergyUpTextObject;
	public GameObject HealthTextObject;
	public GameObject EnergyTextObject;
	public GameObject HizTextObject;
	public GameObject SollamaTextObject;
	public GameObject AltinTextObject;

	private Text ScoreText;
	private Text HizText;
	private Text SollamaText;
	private Text AltinText;
	private Text HealthText;
	private Text EnergyText;
	private Text ScoreUpText;
	private Text HealthUpText;
	private Text EnergyUpText;

	private N_GameManager GM;
	private float timer;
	private int viewcount;

	// Use this for initialization
	void Start () 
	{
		SplashUI.SetActive(true);
		GM = GameObject.Find("GameManager").GetComponent<N_GameManager>();

		// The scene always begins unpaused, whatever value Pause has in the inspector.
		Pause = false;
		
		if(Pause)
		{
			ControlUI.SetActive(false);
			PauseUI.SetActive(true);
		}
		else
		{			
			ControlUI.SetActive(true);
			PauseUI.SetActive(false);	
		}
		
		HizText = HizTextObject.GetComponent<Text>();
		SollamaText = SollamaTextObject.GetComponent<Text>();
		AltinText = AltinTextObject.GetComponent<Text>();

		ScoreText = ScoreTextObject.GetComponent<Text>();
		ScoreUpText = ScoreUpTextObject.GetComponent<Text>();
		HealthUpText = HealthUpTextObject.GetComponent<Text>();
		EnergyUpText = EnergyUpTextObject.GetComponent<Text>();
		HealthText = HealthTextObject.GetComponent<Text>();
		EnergyText = EnergyTextObject.GetComponent<Text>();

		InvokeRepeating("MessageView",1.0f,1.0f);
	}

	// Update is called once per frame
	void Update () 
	{
		HizText.text = GM.SpeedShowInt.ToString();
		SollamaText.text = GM.PassedCars.ToString();
		AltinText.text = GM.Coins.ToString();

		ScoreText.text = GM.LevelScoreInt.ToString();
		// A zero or negative gain shows a blank space instead of a number.
		if(GM.LevelScoreUpInt > 0)
		{
			ScoreUpText.text = GM.LevelScoreUpInt.ToString();		
		}	
		else
		{
			ScoreUpText.text = " ";	
		}
		HealthUpText.text = LevelInfo.Lng_HealthUp.ToString();
		EnergyUpText.text = LevelInfo.Lng_EnergyUp.ToString();
		HealthText.text = LevelInfo.PlayerHealth.ToString();
		EnergyText.text = LevelInfo.PlayerEnergy.ToString();
		
		// Counts up until timer passes 1.1, then hides the splash on the next frame and jumps to
		// 5, so neither branch runs again. While paused, deltaTime is 0, so the count stalls.
		if (timer < 1.1f) 
			{
			timer = timer + Time.deltaTime;
			}
		else if(timer < 1.5f)
			{
			SplashUI.SetActive(false);
			timer = 5.0f;
			}
	
	}

	public void EnergyUp()
	{
		HealthUpTextObject.SetActive(false);
		EnergyUpTextObject.SetActive(true);
		viewcount = 0;
	}
	
	public void HealthUp()
	{
		HealthUpTextObject.SetActive(true);
		EnergyUpTextObject.SetActive(false);
		viewcount = 0;
	}

	/// <summary>
	/// Each HealthUp or EnergyUp resets viewcount to 0; the third tick after that hides both
	/// notices, about two to three seconds later depending on timing.
	/// </summary>
	private void MessageView()
	{
		viewcount = viewcount + 1;
		if(viewcount > 2)
		{
			HealthUpTextObject.SetActive(false);	
			EnergyUpTextObject.SetActive(false);
		}	
	}

	public void MainMenu()
	{
		// Scene names passed to LoadLevel must be in the build settings.
		Application.LoadLevel("Menu");
	}

	public void Replay()
	{
		Application.LoadLevel("Level");
	}

	public void ExitGame()
	{
        Application.Quit();	
	}

	public void PauseButton()
	{
		if(Pause)
		{
		Pause = false;	
		}
		else
		{
		Pause = true;	
		}

		// The game manager reads this flag, so it is updated before the time scale changes.
		GM.isPaused = Pause;
		
		if(Pause)
		{
		// A time scale of 0 halts deltaTime-driven motion and FixedUpdate; 1 resumes normal speed.
		Time.timeScale = 0;
		ControlUI.SetActive(false);
		PauseUI.SetActive(true);
		}
		else
		{
		Time.timeScale = 1;
		ControlUI.SetActive(true);
		PauseUI.SetActive(false);	
		}
	}
}
