/*
 * Holds game-wide state as static fields that any script can read or write without a reference to
 * an instance: player position and transform, health and energy, level, counters, map lock values,
 * spawn times, coins, a level name, a quality flag and a set of UI label strings. LngSetLanguage
 * fills every label from the language index saved under the PlayerPrefs key "LangInt". It
 * therefore has to run before any label is shown, and again whenever that index changes. Quality
 * reads PoorQuality in its Awake to decide whether to deactivate its object.
 */
using UnityEngine;

/// <summary>
/// Derives from System.Object rather than MonoBehaviour and has no instance members, so it is never
/// placed on a GameObject; its statics keep their values across scene loads for as long as the
/// application runs.
/// </summary>
public class LevelInfo : System.Object{

	/// <summary>
	/// Vector3 is a struct, so this holds the position as it was when last assigned and does not
	/// follow the player afterwards, unlike PlayerTransform.
	/// </summary>
	public static Vector3 PlayerPosition;

	/// <summary>
	/// Reference to a live Transform; null until some script assigns it.
	/// </summary>
	public static Transform PlayerTransform;

	/// <summary>
	/// Health and energy, like every int here, start at 0 until assigned; no code in this class
	/// sets or clamps them.
	/// </summary>
	public static int PlayerHealth;

	public static int PlayerEnergy;

	public static int Level;

	public static int HealthCount;

	public static int EnergyCount;	

	public static int WayDirection;

	public static int CarRobotType;

	/// <summary>
	/// The four map lock values and UnLockMap are plain ints that this class never writes to
	/// PlayerPrefs, so they are lost when the application closes unless other code saves them.
	/// </summary>
	public static int MapForestLock;

	public static int MapBambooLock;

	public static int MapDesertLock;

	public static int MapSnowLock;

	public static int UnLockMap;

	/// <summary>
	/// Spawn times are ints with no unit given here; nothing in this class reads them.
	/// </summary>
	public static int HealthSpawnTime;

	public static int EnergySpawnTime;

   /// <summary>
   /// Coin and LevelCoin are separate counters; nothing here moves one into the other.
   /// </summary>
   public static int Coin;

   public static int LevelCoin;

   public static string Level_Name;

   /// <summary>
   /// Label strings are null until the first LngSetLanguage call; each of the seven language
   /// branches assigns all 32 of them, so switching language leaves no label from the previous one
   /// behind.
   /// </summary>
   public static string Lng_Language;
   public static string Lng_Play;
   public static string Lng_RePlay;
   public static string Lng_Menu;
   public static string Lng_Escape;
   public static string Lng_Score;
   public static string Lng_HighScore;
   public static string Lng_PostScore;
   public static string Lng_ShowLeaderboard;
   public static string Lng_OtherGames;
   public static string Lng_Share;
   public static string Lng_Rate;
   public static string Lng_Shop;
   public static string Lng_SelectColor;
   public static string Lng_Sound;
   public static string Lng_SelectMap;
   public static string Lng_Forrest;
   public static string Lng_Bamboo;
   public static string Lng_Desert;
   public static string Lng_Snow;
   public static string Lng_TwoWay;
   public static string Lng_OneWay;
   public static string Lng_Car;
   public static string Lng_CarRobot;
   public static string Lng_Robot;
   public static string Lng_SelectGameType;

   public static string Lng_Health;
   public static string Lng_Energy;

   public static string Lng_HealthUp;
   public static string Lng_EnergyUp;
   public static string Lng_Buy;
   public static string Lng_Watch;

   // default laguage set to english
   // get language from shared preferenc variable
   // change string variable to selected language

   private static int LangInt;

   /// <summary>
   /// Objects with a Quality component that wake while this is true deactivate themselves at once;
   /// this class never sets it, so it stays false unless another script does.
   /// </summary>
   public static bool PoorQuality;



   /// <summary>
   /// Reads the saved language index and assigns the label set for it, 0 through 6. The checks are
   /// separate ifs, not else-if, but since LangInt holds one value at most one branch runs. A value
   /// outside 0 to 6 matches none and leaves the labels as they were, which is null on a first
   /// call. Labels are not refreshed on their own, so code that changes "LangInt" must call this
   /// again.
   /// </summary>
   public static void  LngSetLanguage()
    {

        // PlayerPrefs.GetInt returns 0 for a key that was never saved, so a first launch lands in
        // the index 0 branch with English labels.
        LangInt = PlayerPrefs.GetInt("LangInt");

        // Index 0: English labels, also reached when the key is unset.
        if (LangInt == 0)
        {
            Lng_Language = "ENGLISH";
            Lng_Play = "PLAY";
            Lng_RePlay = "REPLAY";
            Lng_Menu = "MENU";
            Lng_Escape = "QUIT";
            Lng_Score = "SCORE";
            Lng_HighScore = "HIGH SCORE";
            Lng_PostScore = "POST SCORE";
            Lng_ShowLeaderboard = "SHOW SCORES";
            Lng_OtherGames = "OTHER GAMES";
            Lng_Share = "SHARE";
            Lng_Rate = "RATE";
            Lng_Shop = "SHOP";
            Lng_SelectColor = "SELECT COLOR";
            Lng_Sound = "SOUND";
            Lng_SelectMap = "SELECT MAP";
            Lng_Forrest = "FOREST";
            Lng_Bamboo = "BAMBOO";
            Lng_Desert = "DESERT";
            Lng_Snow = "SNOW";
            Lng_TwoWay = "TWO WAY TRAFFIC";
            Lng_OneWay = "ONE WAY TRAFFIC";
            Lng_Car = "CARS";
            Lng_CarRobot = "CARS & ROBOTS";
            Lng_Robot = "ROBOTS";
            Lng_SelectGameType = "SELECT GAME TYPE";
            Lng_Health = "HEALTH";
            Lng_Energy = "ENERGY";
            Lng_HealthUp = "HEALTH +";
            Lng_EnergyUp = "ENERGY +";
            Lng_Buy = "Unlock Road ?";
            Lng_Watch = "Watch & Earn";
        }

        // Index 1. Every branch assigns the same 32 fields in the same order, so a new label needs
        // a field above and a line in all seven branches.
        if (LangInt == 1)
        {
            Lng_Language = "TURKCE";
            Lng_Play = "OYNA";
            Lng_RePlay = "TEKRAR";
            Lng_Menu = "MENU";
            Lng_Escape = "CIKIS";
            Lng_Score = "SKOR";
            Lng_HighScore = "EN YUKSEK SKOR";
            Lng_PostScore = "SKOR GONDER";
            Lng_ShowLeaderboard = "SKOR GOSTER";
            Lng_OtherGames = "DIGER OYUNLAR";
            Lng_Share = "PAYLAS";
            Lng_Rate = "OY VER";
            Lng_Shop = "PAYLASIM";
            Lng_SelectColor = "BOYA SEC";
            Lng_Sound = "SES";
            Lng_SelectMap = "YOL SEC";
            Lng_Forrest = "ORMAN";
            Lng_Bamboo = "BAMBU";
            Lng_Desert = "ÇÖL";
            Lng_Snow = "KAR";
            Lng_TwoWay = "CIFT YON";
            Lng_OneWay = "TEK YON";
            Lng_Car = "ARABALAR";
            Lng_CarRobot = "ARABALAR ve ROBOTLAR";
            Lng_Robot = "ROBOTLAR";
            Lng_SelectGameType = "OYUN TIPINI SEC";
            Lng_Health = "SAGLIK";
            Lng_Energy = "ENERJI";
            Lng_HealthUp = "SAGLIK +";
            Lng_EnergyUp = "ENERJI +";
            Lng_Buy = "YOLUN KILIDINI AC ?";
            Lng_Watch = "IZLE VE KAZAN";
        }

        // Index 2: labels in Spanish.
        if (LangInt == 2)
        {
            Lng_Language = "ESPAÑOL";
            Lng_Play = "JUGAR";
            Lng_RePlay = "REPETICIÓN";
            Lng_Menu = "MENÚ";
            Lng_Escape = "DEJAR";
            Lng_Score = "PUNTUACIÓN";
            Lng_HighScore = "PUNTUACIÓN MÁS ALTA";
            Lng_PostScore = "ENVIAR PUNTUACIÓN";
            Lng_ShowLeaderboard = "VER RESULTADOS";
            Lng_OtherGames = "OTROS JUEGOS";
            Lng_Share = "COMPARTIR";
            Lng_Rate = "VOTO";
            Lng_Shop = "TIENDA";
            Lng_SelectColor = "SELECCIONAR EL COLOR";
            Lng_Sound = "SONAR";
            Lng_SelectMap = "SELECT MAP";
            Lng_Forrest = "BOSQUE";
            Lng_Bamboo = "BAMBÚ";
            Lng_Desert = "DESIERTO";
            Lng_Snow = "NIEVE";
            Lng_TwoWay = "TRÁFICO DE DOBLE SENTIDO";
            Lng_OneWay = "UN SOLO SENTIDO";
            Lng_Car = "CARROS";
            Lng_CarRobot = "CARROS & ROBOTS";
            Lng_Robot = "ROBOTS";
            Lng_SelectGameType = "TIPO DE JUENGO SELECT";
            Lng_Health = "SALUD";
            Lng_Energy = "ENERGÍA";
            Lng_HealthUp = "SALUD +";
            Lng_EnergyUp = "ENERGÍA +";
            Lng_Buy = "DESBLOQUEAR EL CAMINO";
            Lng_Watch = "VER Y GANAR";
        }

        // Index 3: labels in Russian.
        if (LangInt == 3)
        {
            Lng_Language = "РОССИЯ";
            Lng_Play = "ИГРАТЬ";
            Lng_RePlay = "ОПЯТЬ";
            Lng_Menu = "МЕНЮ";
            Lng_Escape = "УВОЛИТЬСЯ";
            Lng_Score = "ГОЛ";
            Lng_HighScore = "РЕКОРД";
            Lng_PostScore = "ГОЛ";
            Lng_ShowLeaderboard = "ОТПРАВИТЬ СЧЕТ";
            Lng_OtherGames = "ДРУГИЕ ИГРЫ";
            Lng_Share = "ДОЛЯ";
            Lng_Rate = "СТАВКА";
            Lng_Shop = "МАГАЗИН";
            Lng_SelectColor = "ВЫБЕРИТЕ ЦВЕТ";
            Lng_Sound = "ОБЪЕМ";
            Lng_SelectMap = "ВЫБЕРИТЕ ДОРОГУ";
            Lng_Forrest = "ЛЕС";
            Lng_Bamboo = "БАМБУКОВЫЙ";
            Lng_Desert = "ПУСТЫНЯ";
            Lng_Snow = "СНЕГ";
            Lng_TwoWay = "ДВУСТОРОННЕЕ ДВИЖЕНИЕ";
            Lng_OneWay = "ОДНОСТОРОННЕЕ ДВИЖЕНИЕ";
            Lng_Car = "АВТОМОБИЛЕЙ";
            Lng_CarRobot = "АВТОМОБИЛИ И РОБОТЫ";
            Lng_Robot = "РОБОТЫ";
            Lng_SelectGameType = "ВЫБЕРИТЕ ТИП ИГРЫ";
            Lng_Health = "ЗДОРОВЬЕ";
            Lng_Energy = "ЭНЕРГИЯ";
            Lng_HealthUp = "ЗДОРОВЬЕ +";
            Lng_EnergyUp = "ЭНЕРГИЯ +";
            Lng_Buy = "РАЗБЛОКИРОВАТЬ ДОРОГУ";
            Lng_Watch = "ЧАСЫ И ЗАРАБОТКА";
        }

        // Index 4: labels in Chinese.
        if (LangInt == 4)
        {
            Lng_Language = "中文";
            Lng_Play = "玩";
            Lng_RePlay = "再次";
            Lng_Menu = "菜单";
            Lng_Escape = "放弃";
            Lng_Score = "得分了";
            Lng_HighScore = "高分";
            Lng_PostScore = "发送分数";
            Lng_ShowLeaderboard = "显示比分";
            Lng_OtherGames = "其他游戏";
            Lng_Share = "分享";
            Lng_Rate = "率";
            Lng_Shop = "店";
            Lng_SelectColor = "选择颜色";
            Lng_Sound = "声音";
            Lng_SelectMap = "选择地图";
            Lng_Forrest = "森林";
            Lng_Bamboo = "竹";
            Lng_Desert = "沙漠";
            Lng_Snow = "雪";
            Lng_TwoWay = "双向交通";
            Lng_OneWay = "单向交通";
            Lng_Car = "汽车";
            Lng_CarRobot = "汽车与机器人";
            Lng_Robot = "机器人";
            Lng_SelectGameType = "选择游戏类型";
            Lng_Health = "健康";
            Lng_Energy = "能源";
            Lng_HealthUp = "健康 +";
            Lng_EnergyUp = "能源 +";
            Lng_Buy = "解锁路";
            Lng_Watch = "手表和眼睛";
        }

        // Index 5: labels in Portuguese.
        if (LangInt == 5)
        {
            Lng_Language = "PORTUGUÊS";
            Lng_Play = "TOQUE";
            Lng_RePlay = "NOVAMENTE";
            Lng_Menu = "CARDÁPIO";
            Lng_Escape = "SAIR";
            Lng_Score = "PONTO";
            Lng_HighScore = "PONTUAÇÃO MÁXIMA";
            Lng_PostScore = "ENVIAR PONTUAÇÃO";
            Lng_ShowLeaderboard = "MOSTRAR PONTUAÇÃO";
            Lng_OtherGames = "OUTROS JOGOS";
            Lng_Share = "COMPARTILHAR";
            Lng_Rate = "TAXA";
            Lng_Shop = "FAZER COMPRAS";
            Lng_SelectColor = "SELECÇÃO DE COR";
            Lng_Sound = "SOM";
            Lng_SelectMap = "MAPA SELECCIONE";
            Lng_Forrest = "FLORESTA";
            Lng_Bamboo = "BAMBU";
            Lng_Desert = "DESERTO";
            Lng_Snow = "NEVE";
            Lng_TwoWay = "TRÁFEGO NOS DOIS SENTIDOS";
            Lng_OneWay = "MÃO ÚNICA";
            Lng_Car = "CARROS";
            Lng_CarRobot = "CARROS & ROBÔS";
            Lng_Robot = "ROBÔS";
            Lng_SelectGameType = "ESCOLHER TIPO DE JOGO";
            Lng_Health = "SAÚDE";
            Lng_Energy = "ENERGIA";
            Lng_HealthUp = "SAÚDE +";
            Lng_EnergyUp = "ENERGIA +";
            Lng_Buy = "DESLOCAR ESTRADA ?";
            Lng_Watch = "VER E GANHAR";
        }

        // Index 6, the highest handled; adding a language means another branch after this one and
        // saving its new index under "LangInt".
        if (LangInt == 6)
        {
            Lng_Language = "DEUTSCH";
            Lng_Play = "SPIELEN";
            Lng_RePlay = "WIEDER";
            Lng_Menu = "MENÜ";
            Lng_Escape = "VERLASSEN";
            Lng_Score = "ERGEBNIS";
            Lng_HighScore = "HIGHSCORE";
            Lng_PostScore = "SENDE PUNKTEN";
            Lng_ShowLeaderboard = "SHOW PARTITUREN";
            Lng_OtherGames = "ANDERE SPIELE";
            Lng_Share = "AKTIE";
            Lng_Rate = "PREIS";
            Lng_Shop = "GESCHÄFT";
            Lng_SelectColor = "WÄHLE FARBE";
            Lng_Sound = "KLINGEN";
            Lng_SelectMap = "STRASSE AUSWÄHLEN";
            Lng_Forrest = "WALD";
            Lng_Bamboo = "BAMBUS";
            Lng_Desert = "WÜSTE";
            Lng_Snow = "SCHNEE";
            Lng_TwoWay = "VERKEHR IN ZWEI RICHTUNGEN";
            Lng_OneWay = "EINBAHNSTRASSE";
            Lng_Car = "AUTO";
            Lng_CarRobot = "AUTO & ROBOTER";
            Lng_Robot = "ROBOTER";
            Lng_SelectGameType = "SPIELTYP AUSWÄHLEN";
            Lng_Health = "GESUNDHEIT";
            Lng_Energy = "ENERGIE";
            Lng_HealthUp = "GESUNDHEIT +";
            Lng_EnergyUp = "ENERGIE +";
            Lng_Buy = "UNLOCK STRASSE?";
            Lng_Watch = "UHR & VERDIENEN";
        }




    }












}
