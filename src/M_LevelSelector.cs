using UnityEngine;

/// <summary>
/// Buttons of the Level_Selector scene: game type, traffic direction and the level to play. The
/// menu's PLAY button opens the selector through it too.
/// </summary>
public class M_LevelSelector : MonoBehaviour {

	public void OpenLevelSelector ()
	{
		Application.LoadLevel("Level_Selector");
	}

	// Game type: 1 cars only, 2 cars and robots, 3 robots only.
	public void SelectCars ()
	{
		LevelInfo.CarRobotType = 1;
	}

	public void SelectCarsRobots ()
	{
		LevelInfo.CarRobotType = 2;
	}

	public void SelectRobots ()
	{
		LevelInfo.CarRobotType = 3;
	}

	// Traffic: 1 one way, 2 two way.
	public void SelectOneWay ()
	{
		LevelInfo.WayDirection = 1;
	}

	public void SelectTwoWay ()
	{
		LevelInfo.WayDirection = 2;
	}

	/// <summary>
	/// Stores the level scene's name, which game-over REPLAY loads again, and loads it.
	/// </summary>
	public void PlayLevel (string LevelName)
	{
		LevelInfo.Level_Name = LevelName;
		Application.LoadLevel(LevelName);
	}
}
