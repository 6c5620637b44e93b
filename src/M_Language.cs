/*
 * Localises the menu and HUD labels. Start pairs each L_ label object with its Text component,
 * using nullin for any slot left empty. It then reads the saved language index and fills every
 * label from LevelInfo's Lng_ strings. ChangeLang moves the index to the next of six values, saves
 * it and fills the labels again. ChangeLang must run only after Start, because it writes through
 * the Text references that Start caches.
 */
using UnityEngine;
using UnityEngine.UI;

public class M_Language : MonoBehaviour {

	/// <summary>
	/// Read back from PlayerPrefs in Start, so ChangeLang moves on from the saved language.
	/// </summary>
	private int LangInt;
	/// <summary>
	/// Fallback object for every L_ slot left unassigned in the inspector, so the GetComponent
	/// calls in Start still have an object to run on.
	/// </summary>
	public GameObject nullin;

	/// <summary>
	/// Label objects, one per phrase; each one's Text is later set to the LevelInfo string of the
	/// same suffix (L_Play gets Lng_Play).
	/// </summary>
	public GameObject L_Language;
	public GameObject L_Play;
	public GameObject L_RePlay;
	public GameObject L_Menu;
	public GameObject L_Escape;
	public GameObject L_Score;
	public GameObject L_HighScore;
	public GameObject L_PostScore;
	public GameObject L_ShowLeaderboard;
	public GameObject L_OtherGames;
	public GameObject L_Share;
	public GameObject L_Rate;
	public GameObject L_Shop;
	public GameObject L_SelectColor;
	public GameObject L_Sound;
	public GameObject L_SelectMap;
	public GameObject L_Forrest;
	public GameObject L_Bamboo;
	public GameObject L_Desert;
	public GameObject L_Snow;
	public GameObject L_TwoWay;
	public GameObject L_OneWay;
	public GameObject L_Car;
	public GameObject L_CarRobot;
	public GameObject L_Robot;
	public GameObject L_SelectGameType;
	public GameObject L_Health;
	public GameObject L_EnergyUp;
	public GameObject L_HealthUp;
	public GameObject L_Energy;
	public GameObject L_Buy;
	public GameObject L_Watch;

	
	/// <summary>
	/// Text components cached once in Start; SetLang writes only through these, never through the
	/// L_ objects.
	/// </summary>
	private Text T_Play;
	private Text T_Language;
	private Text T_RePlay;
	private Text T_OtherGames;
	private Text T_Menu;
	private Text T_Escape;
	private Text T_Score;
	private Text T_HighScore;
	private Text T_PostScore;
	private Text T_ShowLeaderboard;
	private Text T_Share;
	private Text T_Rate;
	private Text T_Shop;
	private Text T_SelectColor;
	private Text T_Sound;
	private Text T_SelectMap;
	private Text T_Forrest;
	private Text T_Bamboo;
	private Text T_Desert;
	private Text T_Snow;
	private Text T_TwoWay;
	private Text T_OneWay;
	private Text T_Car;
	private Text T_CarRobot;
	private Text T_Robot;
	private Text T_SelectGameType;
	private Text T_Health;
	private Text T_Energy;
	private Text T_HealthUp;
	private Text T_EnergyUp;
	private Text T_Buy;
	private Text T_Watch;


	// Use this for initialization
	void Start () {

		// These substitutions must come before the GetComponent block. Several empty slots all
		// resolve to nullin's single Text, which then shows whichever of their strings SetLang
		// writes last. For example, if only L_Buy and L_Watch are empty, it ends up showing
		// Lng_Watch.
		if (L_Language == null) {L_Language = nullin;}
		if (L_Play == null) {L_Play = nullin;}
		if (L_RePlay == null) {L_RePlay = nullin;}
		if (L_Menu == null) {L_Menu = nullin;}
		if (L_Escape == null) {L_Escape = nullin;}
		if (L_Score == null) {L_Score = nullin;}
		if (L_HighScore == null) {L_HighScore	 = nullin;}
		if (L_PostScore == null) {L_PostScore = nullin;}
		if (L_ShowLeaderboard == null) {L_ShowLeaderboard = nullin;}
		if (L_OtherGames == null) {L_OtherGames = nullin;}
		if (L_Share == null) {L_Share = nullin;}
		if (L_Rate == null) {L_Rate = nullin;}
		if (L_Shop == null) {L_Shop = nullin;}
		if (L_SelectColor == null) {L_SelectColor = nullin;}
		if (L_Sound == null) {L_Sound = nullin;}
		if (L_SelectMap == null) {L_SelectMap = nullin;}
		if (L_Forrest == null) {L_Forrest = nullin;}
		if (L_Bamboo == null) {L_Bamboo = nullin;}
		if (L_Desert == null) {L_Desert = nullin;}
		if (L_Snow == null) {L_Snow = nullin;}
		if (L_TwoWay == null) {L_TwoWay = nullin;}
		if (L_OneWay == null) {L_OneWay = nullin;}
		if (L_Car == null) {L_Car = nullin;}
		if (L_CarRobot == null) {L_CarRobot = nullin;}
		if (L_Robot == null) {L_Robot = nullin;}
		if (L_SelectGameType == null) {L_SelectGameType = nullin;}
		if (L_Health == null) {L_Health = nullin;}
		if (L_Energy == null) {L_Energy = nullin;}
		if (L_HealthUp == null) {L_HealthUp = nullin;}
		if (L_EnergyUp == null) {L_EnergyUp = nullin;}
		if (L_Buy == null) {L_Buy = nullin;}
		if (L_Watch == null) {L_Watch = nullin;}

		// Component lookup is done once here, so a label object swapped in the inspector at
		// runtime is not picked up until the next Start.
		T_Language = L_Language.GetComponent<Text>();
		T_Play = L_Play.GetComponent<Text>();
		T_RePlay = L_RePlay.GetComponent<Text>();
		T_OtherGames = L_OtherGames.GetComponent<Text>();
		T_Escape = L_Escape.GetComponent<Text>();
		T_Score = L_Score.GetComponent<Text>();
		T_Menu = L_Menu.GetComponent<Text>();
		T_HighScore = L_HighScore.GetComponent<Text>();
		T_PostScore = L_PostScore.GetComponent<Text>();
		T_Share = L_Share.GetComponent<Text>();
		T_Rate = L_Rate.GetComponent<Text>();
		T_ShowLeaderboard = L_ShowLeaderboard.GetComponent<Text>();
		T_Shop = L_Shop.GetComponent<Text>();
		T_SelectColor = L_SelectColor.GetComponent<Text>();
		T_Sound = L_Sound.GetComponent<Text>();
		T_SelectMap = L_SelectMap.GetComponent<Text>();
		T_Forrest = L_Forrest.GetComponent<Text>();
		T_Bamboo = L_Bamboo.GetComponent<Text>();
		T_Desert = L_Desert.GetComponent<Text>();
		T_Snow = L_Snow.GetComponent<Text>();
		T_TwoWay = L_TwoWay.GetComponent<Text>();
		T_OneWay = L_OneWay.GetComponent<Text>();
		T_Car = L_Car.GetComponent<Text>();
		T_CarRobot = L_CarRobot.GetComponent<Text>();
		T_Robot = L_Robot.GetComponent<Text>();
		T_SelectGameType = L_SelectGameType.GetComponent<Text>();
		T_Health = L_Health.GetComponent<Text>();
		T_Energy = L_Energy.GetComponent<Text>();
		T_HealthUp = L_HealthUp.GetComponent<Text>();
		T_EnergyUp = L_EnergyUp.GetComponent<Text>();
		T_Buy = L_Buy.GetComponent<Text>();
		T_Watch = L_Watch.GetComponent<Text>();


		// GetInt returns 0 when the key has never been saved, so a first launch starts at language
		// 0.
		LangInt = PlayerPrefs.GetInt("LangInt");
		// SetLang copies whatever LevelInfo's Lng_ fields hold at the moment it runs, so this call
		// comes first.
		LevelInfo.LngSetLanguage();
		SetLang ();
	}
	
	/// <summary>
	/// Advances to the next language, saves the choice and relabels the screen.
	/// </summary>
	public void ChangeLang ()
	{
		LangInt = LangInt + 1;
		// Six languages, 0 to 5; stepping from 5 gives 6, which wraps back to 0.
		if (LangInt > 5) {LangInt = 0;}
		// Stored under the same key that Start reads, so the choice carries over to later scenes
		// and launches.
		PlayerPrefs.SetInt("LangInt",LangInt);
		LevelInfo.LngSetLanguage();
		SetLang ();
	}

	/// <summary>
	/// Copies the current LevelInfo strings into every cached Text, including ones that share
	/// nullin's Text.
	/// </summary>
	private void SetLang ()
	{
		T_Language.text 			= LevelInfo.Lng_Language;
		T_Play.text 				= LevelInfo.Lng_Play;
		T_RePlay.text 				= LevelInfo.Lng_RePlay;
		T_Menu.text 				= LevelInfo.Lng_Menu;
		T_Escape.text 				= LevelInfo.Lng_Escape;
		T_Score.text 				= LevelInfo.Lng_Score;
		T_HighScore.text 			= LevelInfo.Lng_HighScore;
		T_PostScore.text 			= LevelInfo.Lng_PostScore;
		T_ShowLeaderboard.text 		= LevelInfo.Lng_ShowLeaderboard;
		T_OtherGames.text 			= LevelInfo.Lng_OtherGames;
		T_Share.text 				= LevelInfo.Lng_Share;
		T_Rate.text 				= LevelInfo.Lng_Rate;
		T_Shop.text 				= LevelInfo.Lng_Shop;
		T_SelectColor.text 			= LevelInfo.Lng_SelectColor;
		T_Sound.text 				= LevelInfo.Lng_Sound;
		T_SelectMap.text 			= LevelInfo.Lng_SelectMap;
		T_Forrest.text 				= LevelInfo.Lng_Forrest;
		T_Bamboo.text 				= LevelInfo.Lng_Bamboo;
		T_Desert.text 				= LevelInfo.Lng_Desert;
		T_Snow.text 				= LevelInfo.Lng_Snow;
		T_TwoWay.text 				= LevelInfo.Lng_TwoWay;
		T_OneWay.text 				= LevelInfo.Lng_OneWay;
		T_Car.text 					= LevelInfo.Lng_Car;
		T_CarRobot.text 			= LevelInfo.Lng_CarRobot;
		T_Robot.text 				= LevelInfo.Lng_Robot;
		T_SelectGameType.text 		= LevelInfo.Lng_SelectGameType;
		T_Health.text 				= LevelInfo.Lng_Health;
		T_Energy.text 				= LevelInfo.Lng_Energy;
		T_HealthUp.text 			= LevelInfo.Lng_HealthUp;
		T_EnergyUp.text 			= LevelInfo.Lng_EnergyUp;
		T_Buy.text 					= LevelInfo.Lng_Buy;
		T_Watch.text 				= LevelInfo.Lng_Watch;
	}
	
}
