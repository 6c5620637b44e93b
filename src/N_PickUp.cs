using UnityEngine;

/// <summary>
/// Health or energy pickup dropped by N_CarSpawner. Touching the player fills health or energy
/// back to 100, shows the pause menu's message and removes the pickup.
/// </summary>
public class N_PickUp : MonoBehaviour {

	public bool isHealth;

	void OnCollisionEnter (Collision col)
	{
		if (col.gameObject.tag == "Player")
		{
			// Requires an object named PauseMenu in the scene that carries M_PauseMenu.
			M_PauseMenu PM = GameObject.Find("PauseMenu").GetComponent<M_PauseMenu>();

			if (isHealth)
			{
				LevelInfo.PlayerHealth = 100;
				PM.HealthUp();
			}
			else
			{
				LevelInfo.PlayerEnergy = 100;
				PM.EnergyUp();
			}

			Destroy(gameObject);
		}
	}
}
