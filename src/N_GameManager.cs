/*
 * Holds the run-wide state that cars, spawners and the player read: game over and pause, sound
 * flags, score, lane limits and spawn odds. Start resets health and level, then schedules
 * LaneMaxCountRaise every 60 s and LevelUp every 100 s, both first at 1 s. Update scores the run
 * and, once it is over, saves its stats and loads the GameOver scene.
 */
using UnityEngine;

public class N_GameManager : MonoBehaviour {
	
	public bool isRobot;
	
	public bool isGameOver;
	public bool isPaused;
	
	public bool SFXB;
	
	public int LaneMaxCount;
	
	public int PassedCars;
	
	public bool isGround;
	
	public float PlayerSpeed;
	public float PlayerMinSpeed;
	public float PlayerMaxSpeed;
	
	public int SpeedShowInt;
	public int LevelScoreInt;
	public int LevelScoreUpInt;
	
	public int Coins;
	
	public int TransformStatus;
	
	public bool isRobotEnd;
	
	public int PlayerColor;
	
	public int WayDirection;
	
	public Transform PlayerTransform;
	
	public int FrameRate;
	
	public GameObject ControlUI;
	public GameObject HUDUI;
	
	public int CarSpawnTimes;
	public int ChangeLaneTimes;
	
	public GameObject ForPerf1;
	public GameObject ForPerf2;
	
	private float LevelScore;
	private float SpeedShow;
	private float timer;
	private float LevelScoreUp;
	
	public AudioClip GameOverSound;
	public AudioClip SmallCrash;
	
	private int Music;
	private int SFX;
	public bool MusicB;
	
	private bool isDeadSound;
	
	private int HighScore;
	
	
	public bool isMenuObject;
	
	void Awake()
	{
		// Reading the key and writing it back stores 0 when it was missing, so the key exists
		// afterwards.
		PlayerColor = PlayerPrefs.GetInt("PlayerColor");	
		
		PlayerPrefs.SetInt("PlayerColor",PlayerColor);
		
		WayDirection = LevelInfo.WayDirection;
	}
	
	void Start () {
		
		Screen.sleepTimeout = 0;
		
		LevelInfo.PlayerHealth = 100;
		LevelInfo.Level = 1;
		CarSpawnTimes = 4;
		ChangeLaneTimes = 5;
		
		isGameOver = false;
		Time.timeScale = 1;
		
		isDeadSound = false;
		
		MusicB = true;
		
		SFX = PlayerPrefs.GetInt("SFX");
		Music = PlayerPrefs.GetInt("Music");
		// GetInt returns 0 for a missing key, so sound effects default to on while music defaults
		// to off.
		if(SFX == 0){
			SFXB = true;
		} else {
			SFXB = false;
		}
		if(Music == 1){
			MusicB = true;
		} else {
			MusicB = false;
		}
		
		LevelScore= 0;
		
		InvokeRepeating("LaneMaxCountRaise",1,60);
		InvokeRepeating("LevelUp",1,100);
		
	}
	
	void Update () {
		
		
		if(!isMenuObject){
			if(LevelInfo.PlayerEnergy <= 0){
				isGameOver = true;
			}
		}
		
		Application.targetFrameRate = FrameRate;
		
		SpeedShow = PlayerSpeed * 4 ;
		SpeedShowInt = (int) SpeedShow;
		
		if(!isGameOver){
			if(!isPaused){
				
				// Score grows only above the midpoint of the minimum and maximum speeds. With 10
				// and 30, speed 25 adds 0.25 per frame, and dropping below the midpoint zeroes
				// LevelScoreUp.
				if(PlayerSpeed > ( PlayerMaxSpeed + PlayerMinSpeed )/2){
				
					LevelScore = LevelScore + (PlayerSpeed / 100);	
					LevelScoreUp = LevelScoreUp + (PlayerSpeed / 100);	
					
				} else {
					LevelScoreUp = 0;
				}
				
				LevelScoreInt = (int) LevelScore;
				LevelScoreUpInt = (int) LevelScoreUp;
			}
		}
		
		if(isGameOver){
			if(SFXB){
				if(!isDeadSound){
					GetComponent<AudioSource>().PlayOneShot(GameOverSound);
					isDeadSound = true;
				}
			}
		}
		
		if(isGameOver){
			timer += Time.deltaTime;
			// Stats are saved and the scene is changed 0.7 s after game over.
			if(timer > 0.7f){
				
				PlayerPrefs.SetInt("LG_Coins", Coins);
				PlayerPrefs.SetInt("LG_PassedCars", PassedCars);
				PlayerPrefs.SetInt("LG_LevelScore", LevelScoreInt);
				
				Application.LoadLevel("GameOver");
			}
		}
		
		
	}
	
	void LaneMaxCountRaise(){
		if(LaneMaxCount < 7){
			LaneMaxCount ++ ;
		}
		
		// CarSpawnTimes steps 4, 3, 2 and back to 4, and ChangeLaneTimes steps 5, 4, 3 and back to
		// 5, so spawn and lane-change odds rise and then reset.
		if(CarSpawnTimes == 2){
			CarSpawnTimes=4;
		} else {
			CarSpawnTimes --;
		}
		
		if(ChangeLaneTimes == 3){
			ChangeLaneTimes=5;
		} else {
			ChangeLaneTimes --;
		}
		
	}
	
	void LevelUp(){
		LevelInfo.Level ++;
	}
	
	/// <summary>
	/// Subtracts the damage and, at zero health, clamps it to 0, ends the game and hides the
	/// control and HUD UI.
	/// </summary>
	public void GetCrash(int damage){
		LevelInfo.PlayerHealth = LevelInfo.PlayerHealth - damage;
		
		if(SFXB){
			if(!isDeadSound){
				GetComponent<AudioSource>().PlayOneShot(SmallCrash);
			}
		}
		
		if(LevelInfo.PlayerHealth <= 0){
			LevelInfo.PlayerHealth = 0;
			isGameOver = true;
			
			ControlUI.SetActive(false);
			HUDUI.SetActive(false);
			
		}
	}
	
	
	
}
