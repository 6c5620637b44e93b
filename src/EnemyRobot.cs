using UnityEngine;

/// <summary>
/// Drives one pooled robot. Like N_CarDrive's cars it starts parked at its scene position, waits
/// there until a spawner calls ReSpawn, and goes back once the player is 100 units ahead of it,
/// once it falls below y -5, or when a bullet hits it.
/// </summary>
public class EnemyRobot : MonoBehaviour {
	
	public bool parked;
	
	private GameObject Player;
	
	private Vector3 ParkPosition;
	private Transform myTransform;
	
	void Start () {
		
		myTransform = gameObject.transform;
		
		Player = GameObject.FindGameObjectWithTag("Player");
		
		ParkPosition = myTransform.position;
		
		Parket();
	}
	
	void Update () {
		
		if(!parked){
			if(myTransform.position.z < Player.transform.position.z - 100 || myTransform.position.y < -5){
				Parket();
			}
		}
	}
	
	/// <summary>
	/// Returns the robot to the pool: velocity zeroed, back at its park position, asleep.
	/// </summary>
	public void Parket(){
		
		GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
		
		parked = true;
		
		myTransform.position = ParkPosition;
		
		GetComponent<Rigidbody>().Sleep();
	}
	
	public void ReSpawn(){
		
		parked = false;
		GetComponent<Rigidbody>().WakeUp();
	}
	
	void OnCollisionEnter(Collision col){
		
		if(col.gameObject.tag == "bullet"){
			Parket();
		}
	}
	
}
