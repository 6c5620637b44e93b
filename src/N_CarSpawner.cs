/*
 * Spawns traffic, robots and pickups at a fixed point in one lane. Start finds the lane from the
 * spawner's x and starts three timers that repeat every SpawnTime. Spawn reuses the first parked
 * car or robot from the pool by moving it here and calling its ReSpawn. EnergySpawn and
 * HealthSpawn count ticks in static LevelInfo counters, which every spawner shares and each Start
 * resets to 1.
 */
using UnityEngine;

public class N_CarSpawner : MonoBehaviour {
	
	private N_GameManager GM;
	
	public GameObject CarPoolGO;
	private N_CarPool CarPoolS;

	private GameObject[] Cars;
	private GameObject[] Robots;

	private N_CarDrive CarDriveC;
	
	public float SpawnTime;
	
	private float timer;
	
	private int enemyIndex;
	
	public bool isSpawnAreaFree;
	
	public int Lane;
	public int LaneCarCount;
	
	private float spawnX;
	
	private float Line1Start;
	private float Line1End;
	
	private float Line2Start;
	private float Line2End;
	
	private float Line3Start;
	private float Line3End;
	
	private float Line4Start;
	private float Line4End;
	
	private Transform myTransform;
	
	private EnemyRobot RobotE;
	
	private bool RobotSpawn;
	private bool CarSpawn;
	
	private int SpawnTypeCount;
	
	private int EnergySpawnPeriod;
	private int HealthSpawnPeriod;
	public GameObject EnergyObject;
	public GameObject HealthObject;
	
	void Start () {
		
		LevelInfo.EnergySpawnTime = 1;
		LevelInfo.HealthSpawnTime = 1;
		
		SpawnTypeCount = 0;
		
		GM = GameObject.Find("GameManager").GetComponent<N_GameManager>();
		
		myTransform = gameObject.transform;
		
		CarPoolS = CarPoolGO.GetComponent<N_CarPool>();

        Cars = CarPoolS.Cars;
		Robots = CarPoolS.Robots;
		
		Line4Start = 0;
		Line4End = 4.85f;
		
		Line3Start = 4.85f;
		Line3End = 9.1f;
		
		Line2Start = 9.1f;
		Line2End = 13;
		
		Line1Start = 13;
		Line1End = 18;
		
		// Uses the same open bands as the cars, so a spawner standing exactly on a border keeps
		// its previous Lane value.
		if(myTransform.position.x > Line4Start){
			if(myTransform.position.x < Line4End){
				Lane = 4;
			}
		}
		
		if(myTransform.position.x > Line3Start){
			if(myTransform.position.x < Line3End){
				Lane = 3;
			}
		}
		
		if(myTransform.position.x > Line2Start){
			if(myTransform.position.x < Line2End){
				Lane = 2;
			}
		}
		
		if(myTransform.position.x > Line1Start){
			if(myTransform.position.x < Line1End){
				Lane = 1;
			}
		}
		
		InvokeRepeating("Spawn",SpawnTime,SpawnTime);
		InvokeRepeating("HealthSpawn",SpawnTime,SpawnTime);
		InvokeRepeating("EnergySpawn",SpawnTime,SpawnTime);
		
	}
	
	void EnergySpawn(){
		
		EnergySpawnPeriod = 50;
		
		if(LevelInfo.Level == 2){
			EnergySpawnPeriod = 60;
		}
		if(LevelInfo.Level == 3){
			EnergySpawnPeriod = 70;
		}
		if(LevelInfo.Level == 4){
			EnergySpawnPeriod = 80;
		}
		if(LevelInfo.Level == 5){
			EnergySpawnPeriod = 90;
		}
		if(LevelInfo.Level > 5){
			EnergySpawnPeriod = 100;
		}
		
		
		
		// Periods are counted in ticks of SpawnTime. Level 1 gives 50 × 4 = 200, so the shared
		// counter, starting at 1, first exceeds it on the 201st tick summed over all spawners.
		HealthSpawnPeriod = HealthSpawnPeriod * 4 ;
		EnergySpawnPeriod = EnergySpawnPeriod * 4 ;
		
		if(LevelInfo.EnergySpawnTime > EnergySpawnPeriod){
			LevelInfo.EnergySpawnTime =0;
			Instantiate(EnergyObject,myTransform.position,Quaternion.identity);
		}
		
		LevelInfo.EnergySpawnTime ++ ;
	}
	void HealthSpawn(){
		
		HealthSpawnPeriod = 60;
		
		if(LevelInfo.Level == 2){
			HealthSpawnPeriod = 70;
		}
		if(LevelInfo.Level == 3){
			HealthSpawnPeriod = 80;
		}
		if(LevelInfo.Level == 4){
			HealthSpawnPeriod = 130;
		}
		if(LevelInfo.Level == 5){
			HealthSpawnPeriod = 140;
		}
		if(LevelInfo.Level > 5){
			HealthSpawnPeriod = 150;
		}
		
		
		// Level 1 gives 60 × 4 = 240 ticks between health pickups.
		HealthSpawnPeriod = HealthSpawnPeriod * 4 ;
		EnergySpawnPeriod = EnergySpawnPeriod * 4 ;
		
		if(LevelInfo.HealthSpawnTime > HealthSpawnPeriod){
			LevelInfo.HealthSpawnTime =0;
			Instantiate(HealthObject,myTransform.position,Quaternion.identity);
		}
		
		LevelInfo.HealthSpawnTime ++ ;
	}
	
	
	
	void Spawn(){
		
		// SpawnTypeCount runs a 36-tick cycle of car, robot and car phases whose lengths depend on
		// the level. On level 1 the boundary ticks 15, 25 and 35 and the reset tick 36 spawn
		// nothing.
		SpawnTypeCount = SpawnTypeCount + 1;
		
		RobotSpawn = false;
		CarSpawn = false;
		
		if(LevelInfo.Level == 1){
			
			if(SpawnTypeCount >0 &  SpawnTypeCount < 15)
			{
				CarSpawn = true;
			}
			if(SpawnTypeCount > 15 &  SpawnTypeCount < 25 ){
				RobotSpawn = true;
			}
			if(SpawnTypeCount > 25 &  SpawnTypeCount < 35)
			{
				
				CarSpawn = true;
			}
			if(SpawnTypeCount > 35){
				SpawnTypeCount = 0;
			}
			
		}
		
		if(LevelInfo.Level == 2){
			
			if(SpawnTypeCount >0 &  SpawnTypeCount < 10)
			{
				CarSpawn = true;
			}
			if(SpawnTypeCount > 10 &  SpawnTypeCount < 25 ){
				RobotSpawn = true;
			}
			if(SpawnTypeCount > 25 &  SpawnTypeCount < 35)
			{
				
				CarSpawn = true;
			}
			if(SpawnTypeCount > 35){
				SpawnTypeCount = 0;
			}
			
		}
		
		if(LevelInfo.Level > 2){
			
			if(SpawnTypeCount >0 &  SpawnTypeCount < 5)
			{
				CarSpawn = true;
			}
			if(SpawnTypeCount > 8 &  SpawnTypeCount < 25 ){
				RobotSpawn = true;
			}
			if(SpawnTypeCount > 25 &  SpawnTypeCount < 35)
			{
				
				CarSpawn = true;
			}
			if(SpawnTypeCount > 35){
				SpawnTypeCount = 0;
			}
			
		}
		
		// CarRobotType 1 forces cars only, 3 forces robots only, and 2 keeps the level schedule.
		if(LevelInfo.CarRobotType == 1){
			RobotSpawn = false;
			CarSpawn = true;
		}
		if(LevelInfo.CarRobotType == 2){
			
		}
		if(LevelInfo.CarRobotType == 3){
			RobotSpawn = true;
			CarSpawn = false;
		}
		
		
		
		// The chance per tick is 1 in CarSpawnTimes: with 4, Random.Range gives 1 to 4, a 25%
		// chance.
		if(Random.Range(1, GM.CarSpawnTimes +1) == 1){
			
			LaneCarCount = 0;
			isSpawnAreaFree = true;
			
			// Counts the active cars in this lane and blocks the spawn if one lies within 40 units
			// of the spawner in z. Robots are not counted.
			foreach(GameObject C in Cars){
				CarDriveC = C.GetComponent<N_CarDrive>();
				if(!CarDriveC.parked){
					if(CarDriveC.Lane == Lane){
						LaneCarCount ++;
						if(C.transform.position.z > myTransform.position.z - 40){
							if(C.transform.position.z < myTransform.position.z + 40){
								isSpawnAreaFree = false;
							}
						}
					}
				}
			}

			if(GM.LaneMaxCount > LaneCarCount && !GM.isGameOver && isSpawnAreaFree){
				
				// Only the first parked object is used, and the return ends the tick, so at most
				// one object spawns per tick.
				if(RobotSpawn){
					foreach(GameObject R in Robots){
						RobotE = R.GetComponent<EnemyRobot>();
						if(RobotE.parked){
							 R.transform.position = myTransform.position;
							 RobotE.ReSpawn();
							
							return;
						}
					}
				}
			
				if(CarSpawn){
					
					foreach(GameObject C in Cars){
						CarDriveC = C.GetComponent<N_CarDrive>();
						if(CarDriveC.parked){
							 C.transform.position = myTransform.position;
							CarDriveC.ReSpawn();
							
							return;
						}
					}
				}
						
			}
			
		}
		
	}
	
}
