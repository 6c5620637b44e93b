/*
 * Drives one pooled traffic car along a four-lane road that runs along z, with each lane a band of
 * x. Start records where the car stands and parks it there. A spawner moves it and calls ReSpawn,
 * which sets lane, speeds and direction and starts DurumCheck repeating every 0.5 s. DurumCheck
 * reads the other active cars and every enemy robot to set the Durum state and the LeftOk/RightOk
 * flags, and Update turns that state into a Rigidbody velocity each frame. Parket returns the car
 * to the pool when it drifts far from the player, falls below the road or touches the object named
 * Yeralti.
 */
using UnityEngine;

public class N_CarDrive : MonoBehaviour {
	
	public float CarSpeed;
	/// <summary>
	/// The speed the car eases toward in Durum 0. ReSpawn hands the old value to CarSpeed and draws
	/// a new one between 15 and 40.
	/// </summary>
	public float CarTargetSpeed;
	public float waitingTime;
	
	public bool Crashed;
	public bool parked;
	
	public float carDistance;
	
	private Vector3 speed;
	private Vector3 speedCrash;
	
	private N_GameManager GM;
	
	public int Lane;
	public int targetLane;
	
	private N_CarDrive CarDriveC;
	private EnemyRobot EnemyR;
	
	public AudioClip SmallCrash;
	
	/// <summary>
	/// Grows by frame time and must pass waitingTime (3 to 5 s, drawn at ReSpawn) before a lane
	/// change is tried.
	/// </summary>
	public float WaitTime;
	
	public float noSpeedUpTime;
	
	/// <summary>
	/// Sideways factor. Velocity is (LaneSpeed, 0, 1) times CarSpeed, so lateral speed scales with
	/// forward speed: 0.2 at speed 30 gives 6 units per second.
	/// </summary>
	public float LaneSpeed;
	
	public float way;
	/// <summary>
	/// Half-length in z of the zone beside the car that must be empty of cars in the neighbouring
	/// lane before the car moves toward it.
	/// </summary>
	public float SpaceArea;
	
	private GameObject Player;
	
	private bool isPlayerPassed;
	
	private Vector3 ParkPosition;
	private Transform myTransform;
	private Vector3 myTransformPosition;
	
	private Vector3 ShaderColor;
	
	public GameObject Shadow;
	
	/// <summary>
	/// Set for lanes 3 and 4 when WayDirection is 2. Such cars run with negative CarSpeed, so their
	/// sideways factors carry the opposite sign.
	/// </summary>
	public bool WrongWay;
	public bool fixRotation;
	public bool DontChangeColor;
	
	public bool LeftOk;
	public bool RightOk;
	
	public GameObject[] Cars;
	public GameObject[] Enemies;
	
	public int Durum; // 0 ilerliyo , 1 araba yavaşlıyor , 2 LaneChange , 3 yavaş , 4 durdu , 5 park 
	
	private int ColorIndex;
	
	// Line 1,2 - leftside , 3,4 - rightside  
	private float Line1Start;
	private float Line1End;
	private float Line1;
	
	private float Line2Start;
	private float Line2End;
	private float Line2;
	
	private float Line3Start;
	private float Line3End;
	private float Line3;
	
	private float Line4Start;
	private float Line4End;
	private float Line4;
	
	private bool freeLane1;
	private bool freeLane2;
	private bool freeLane3;
	private bool freeLane4;
	
	private float SlowSpeed;
	
	private float LaneBorder;
	
	private bool LaneChangeReady;
	
	
	void Start () {
		GM = GameObject.Find("GameManager").GetComponent<N_GameManager>();
		
		myTransform = gameObject.transform;
		
		// Both arrays are taken once, so they hold only objects tagged at Start. Cars includes
		// this car, which DurumCheck skips by position.
		Cars = GameObject.FindGameObjectsWithTag("car");
		Enemies = GameObject.FindGameObjectsWithTag("Enemy");
		
		Player = GameObject.FindGameObjectWithTag("Player");
		
		Durum = 0;
		
		// The lane number falls as x rises: lane 4 spans 0 to 4.85 with its centre at 3, and lane
		// 1 spans 13 to 18 with its centre at 15.
		Line4Start = 0;
		Line4 = 3f;
		Line4End = 4.85f;
		
		Line3Start = 4.85f;
		Line3 = 6.85f;
		Line3End = 9.1f;
		
		Line2Start = 9.1f;
		Line2 = 11;
		Line2End = 13;
		
		Line1Start = 13;
		Line1 = 15;
		Line1End = 18;
		
		SpaceArea = 15;
		
		// Captured before Parket runs, because Parket moves the car to this point.
		ParkPosition = myTransform.position;
		
		parked = true;
		
		// Tolerance around a lane centre within which the car counts as centred.
		LaneBorder = 0.15f;
		
		Parket();
	}
	
	
	void Update () {
		
		WaitTime += Time.deltaTime;
		
		if(Durum == 0){
			LaneSpeed = 0;
			speedChange(CarTargetSpeed);
			LaneStayer(Lane);
			
			// A change is tried only after the wait, only if ReSpawn made the car change-ready,
			// and only while the car is less than 30 units ahead of the player or behind them.
			if(waitingTime < WaitTime){
				if(LaneChangeReady){
					if(myTransform.position.z < GM.PlayerTransform.position.z + 30 ){
						Durum = 2;
						// A value of 0 means no neighbour was free, and LaneChanger then holds
						// LaneSpeed at 0.
						targetLane = 0;
						
						// With WayDirection 2 the road splits into the lane pairs 1–2 and 3–4, and
						// cars swap only within their pair.
						if(GM.WayDirection == 2){
							if(Lane == 4){
								if(RightOk){
									targetLane = 3;
								}
							}
							
							if(Lane == 3){
								if(LeftOk){
									targetLane = 4;
								}
							}
							
							if(Lane == 1){
								if(LeftOk){
							 		targetLane = 2;
								}
							}
							
							if(Lane == 2){
								if(RightOk){
							 		targetLane = 1;
								}
							}
						} else {
							if(Lane == 1){
								if(LeftOk){
							 		targetLane = 2;
								}
							}
							
							if(Lane == 2){
								if(LeftOk){
									targetLane = 3;
								}
								// Checked after LeftOk, so when both sides are free the car heads
								// for the lower lane number.
								if(RightOk){
							 		targetLane = 1;
								}
							}
							
							if(Lane == 3){
								if(LeftOk){
							 		targetLane = 4;
								}
								if(RightOk){
							 		targetLane = 2;
								}
							}
							
							if(Lane == 4){
								if(RightOk){
							 		targetLane = 3;
								}
							}
						}
					}
				}
			}
		}
		
		// Eases toward the speed of the slower car ahead that DurumCheck found. Lane keeping is
		// not applied in this state.
		if(Durum == 1){
			LaneSpeed = 0;
			speedChange(SlowSpeed);
		}
		
		if(Durum == 2){
			// Zeroing WaitTime every frame of a change makes the next change wait a full
			// waitingTime after this one.
			WaitTime = 0;
			LaneChanger(targetLane);
		}
		
		// The car is halted for a robot just ahead. Within this class only ReSpawn sets Durum back
		// to 0.
		if(Durum == 4){
			LaneSpeed = 0;
			CarSpeed = 0;
		}
		
		if(!parked){
			if(Crashed){
				CarSpeed = 0;
			} else {
				// The yaw is chosen every frame: 180 for normal cars and 0 for WrongWay cars,
				// swapped when fixRotation is set.
				way = 0;
				if(fixRotation){
					way = 180;
				}
				
				// Way 
				
				if(WrongWay){
					// WrongWay cars take a fresh speed between −10 and −5 each frame, in place of
					// the value from speedChange.
					CarSpeed = Random.Range(5f,10f);
					if(CarSpeed > 0){
						CarSpeed = CarSpeed * -1;
					}
				} else {
					 way = 180;
					 if(fixRotation){
					  	way = 0;
				 	}
				}
				
				if( Lane == 1 || Lane == 2 ){
					WrongWay = false;
				}
				
				speed = new Vector3(LaneSpeed, 0, 1f);
				speed = speed * CarSpeed;
				
				// Lerp with t = 1 returns its target, so the rotation is set outright.
				myTransform.rotation = Quaternion.Lerp(myTransform.rotation, Quaternion.Euler(0, way, 0), 1);
				
			}
			// Once the car has crashed or the game is over, velocity is left to the physics
			// engine.
			if(!GM.isGameOver && !Crashed){
				GetComponent<Rigidbody>().velocity = speed;
			}
			
			// The car goes back to the pool when it is more than 100 behind or 300 ahead of the
			// player in z, or when it falls below y = −5.
			if(myTransform.position.z < Player.transform.position.z - 100 || myTransform.position.z > Player.transform.position.z + 300 || myTransform.position.y < -5){
				Parket();
			}
			
			PlayerPassed();
			
		}
	}
	
	/// <summary>
	/// Runs every 0.5 s from ReSpawn, and once more when a lane change ends. Lane is recomputed
	/// only in Durum 0 or 1, so during a change it keeps the old lane that LaneChanger compares
	/// against.
	/// </summary>
	void DurumCheck(){
		
		if(Durum == 0 || Durum == 1){
		
			// The bands are open at both ends, so x exactly on a border such as 4.85 keeps the
			// previous Lane. For example, x = 11 gives Lane 2.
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
			
		}
		
		
		// Both flags start true on each pass and are cleared by any active car that blocks that
		// side.
		LeftOk = true;
		RightOk = true;
		
		//Robot
		
		foreach(GameObject E in Enemies){
			EnemyR = E.GetComponent<EnemyRobot>();
			
			// A robot counts only when it is ahead in z, within 1.5 of this car's x and less than
			// 5 units away.
			if(EnemyR.transform.position.z > myTransform.position.z){
				if(EnemyR.transform.position.x > myTransform.position.x - 1.5f){
					if(EnemyR.transform.position.x < myTransform.position.x + 1.5f){
						carDistance = EnemyR.transform.position.z - myTransform.position.z;
						if(carDistance < 5){
							Durum = 4;
							Debug.Log("robot gördüm tırstım");
						}
					}
				}
			}
			
			
			
		}
		
		
		foreach(GameObject C in Cars){
			CarDriveC = C.GetComponent<N_CarDrive>();
			
			// Parked cars are ignored, and this car is recognised because it shares its own x and
			// z.
			if(!CarDriveC.parked){
			
				if(CarDriveC.transform.position.x != myTransform.position.x || CarDriveC.transform.position.z != myTransform.position.z){
				
					if(Durum == 0){
						
						CarDriveC = C.GetComponent<N_CarDrive>();
						
						if(CarDriveC.transform.position.z > myTransform.position.z){
							if(CarDriveC.transform.position.x > myTransform.position.x - 1.5f){
								if(CarDriveC.transform.position.x < myTransform.position.x + 1.5f){
									
									carDistance = CarDriveC.transform.position.z - myTransform.position.z;
									
									// The car slows only behind a slower car in the same
									// 3-unit-wide strip that is less than 20 units ahead.
									// SlowSpeed takes that car's current speed.
									if(CarDriveC.CarSpeed < CarSpeed && carDistance < 20){
										Durum = 1;
										SlowSpeed = CarDriveC.CarSpeed;
									}
									
								}
							}
						}
					
					}

					// The right side is blocked by a car in the next lower-numbered lane within
					// SpaceArea in z. The left side is blocked likewise by a car in the next
					// higher-numbered lane. Lane 1 is cleared on the right and lane 4 on the left
					// outright, though only when the loop reaches at least one other active car.
					if( ( CarDriveC.transform.position.z < myTransform.position.z + SpaceArea && CarDriveC.transform.position.z > myTransform.position.z - SpaceArea && ( ( Lane == 4 && CarDriveC.Lane == 3 ) || ( Lane == 3 && CarDriveC.Lane == 2 ) || ( Lane == 2 && CarDriveC.Lane == 1 ) ) ) || Lane == 1 ){
						RightOk = false;
					}

					if( ( CarDriveC.transform.position.z < myTransform.position.z + SpaceArea && CarDriveC.transform.position.z > myTransform.position.z - SpaceArea && ( ( Lane == 1 && CarDriveC.Lane == 2 ) || ( Lane == 2 && CarDriveC.Lane == 3 ) || ( Lane == 3 && CarDriveC.Lane == 4 ) ) ) || Lane == 4 ){
						LeftOk = false;
					}
				
				}
				
			}
			
		}
	}
	
	/// <summary>
	/// Returns the car to the pool. It stops DurumCheck, zeroes velocity, moves the car to
	/// ParkPosition, sets Durum 5, repaints it and puts the Rigidbody to sleep. Spawners reuse only
	/// cars whose parked flag is true.
	/// </summary>
	public void Parket(){
		
		CancelInvoke("DurumCheck");
		GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
		
		parked = true;
		Crashed = false;
		
		myTransform.position = ParkPosition;
		Durum = 5;
		
		// Integer Random.Range excludes its upper bound, so this yields 1 to 9.
		ColorIndex = Random.Range(1, 10);
		
		if(ColorIndex == 1){
			ShaderColor = new Vector3(0.5f, 0.64f, 0.46f);
		}
		if(ColorIndex == 2){
			ShaderColor = new Vector3(0.8f, 0.07f, 0.07f);
		}
		if(ColorIndex == 3){
			ShaderColor = new Vector3(0.45f, 0.78f, 0);
		}
		if(ColorIndex == 4){
			ShaderColor = new Vector3(0.52f, 0.8f, 0.92f);
		}
		if(ColorIndex == 5){
			ShaderColor = new Vector3(0, 0, 1f);
		}
		if(ColorIndex == 6){
			ShaderColor = new Vector3(0.5f, 0.5f, 0.5f);
		}
		if(ColorIndex == 7){
			ShaderColor = new Vector3(0.54f, 0f, 0);
		}
		if(ColorIndex == 8){
			ShaderColor = new Vector3(1f, 0.98f, 0.98f);
		}
		if(ColorIndex == 9){
			ShaderColor = new Vector3(0.41f, 0.41f, 0.41f);
		}
		if(ColorIndex == 10){
			ShaderColor = new Vector3(0.29f, 0.35f, 0.33f);
		}
		if(ColorIndex == 11){
			ShaderColor = new Vector3(0.42f, 0.43f, 0.31f);
		}
		if(ColorIndex == 12){
			ShaderColor = new Vector3(1f, 0.83f, 0.29f);
		}
		if(ColorIndex == 13){
			ShaderColor = new Vector3(0.44f, 0.44f, 0.3f);
		}
		
		if(!DontChangeColor){
			GetComponent<Renderer>().material.SetVector("_CarColor",ShaderColor);
		}
		
		GetComponent<Rigidbody>().Sleep();
	}
	
	/// <summary>
	/// Called by the spawner after it moves the car to the spawn point. Lane and WrongWay are
	/// derived from that new x.
	/// </summary>
	public void ReSpawn() {
		
		
		
		// The first check runs after 1 s, then every 0.5 s until Parket cancels it.
		InvokeRepeating("DurumCheck", 1,0.5f);
		
		// The car starts at the previous target and speedChange eases it to the new one, for
		// example from 20 toward 35.
		CarSpeed = CarTargetSpeed;
		CarTargetSpeed = Random.Range(15f, 40f);
		
		waitingTime = Random.Range(3f, 5f); 
		
		Shadow.SetActive(true);
		
		Crashed = false;
		
		isPlayerPassed = false;
		
		if(waitingTime == 0){
			waitingTime = 3;
		}
		
		// Random.Range(1, n + 1) returns 1 to n, so with ChangeLaneTimes at 5 one car in five may
		// change lanes.
		if(Random.Range(1,GM.ChangeLaneTimes + 1) == 1){
			LaneChangeReady =  true;
		} else {
			LaneChangeReady =  false;
		}
		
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
		
		if(GM.WayDirection == 1 || GM.WayDirection == 0){
			WrongWay = false;
		}
		
		if(GM.WayDirection == 2){
			if( Lane == 1 || Lane == 2 ){
				WrongWay = false;
			}
			
			if( Lane == 3 || Lane == 4 ){
				WrongWay = true;
			}
		}
		
		Durum = 0;
		
		parked = false;
		GetComponent<Rigidbody>().WakeUp();
	}

	/// <summary>
	/// Adds this car to GM.PassedCars once per spawn, when the player gets ahead of it in z.
	/// ReSpawn clears the flag.
	/// </summary>
	void PlayerPassed(){
		if(!isPlayerPassed){
			if(Player.transform.position.z > myTransform.position.z){
				isPlayerPassed = true;
				GM.PassedCars ++;
			}
		}
	}
	
	/// <summary>
	/// Steers toward tLane until x lies within LaneBorder of that lane's centre. It then returns to
	/// Durum 0 and reruns DurumCheck so that Lane picks up the new band.
	/// </summary>
	void LaneChanger(int tLane){
		
		if(tLane > 0){
			if(tLane == 4 && myTransform.position.x <= Line4 + LaneBorder && myTransform.position.x >= Line4 - LaneBorder || tLane == 3 && myTransform.position.x <= Line3 + LaneBorder && myTransform.position.x >= Line3 - LaneBorder || tLane == 2 && myTransform.position.x <= Line2 + LaneBorder && myTransform.position.x >= Line2 - LaneBorder || tLane == 1 && myTransform.position.x <= Line1 + LaneBorder && myTransform.position.x >= Line1 - LaneBorder ){
				Durum = 0;
				DurumCheck();
				noSpeedUpTime = 0;
				LaneSpeed = 0;
			} else {
				// Lane > tLane means moving to higher x, for example from lane 3 to lane 2 (6.85
				// to 11). A positive factor times a positive CarSpeed pushes x up.
				if(Lane > tLane){
					LaneSpeed = 0.2f;
				} else {
					LaneSpeed = -0.2f;
				}
				
				// Cars in lanes 3 and 4 under WayDirection 2 have negative CarSpeed, so the factor
				// is flipped and tripled. The factor 0.2 becomes −0.6, which at speed −8 gives 4.8
				// units per second toward higher x.
				if( GM.WayDirection == 2 && tLane > 2){
					LaneSpeed = LaneSpeed * -3f;
				}
				
			}
		} else {
			LaneSpeed = 0;
		}
	}
	
	/// <summary>
	/// Nudges the car back to its lane centre with factor 0.1, half the lane-change rate, and stops
	/// nudging inside ±LaneBorder. The sign flips for WrongWay cars, whose CarSpeed is negative.
	/// </summary>
	void LaneStayer(int sLane){

		if(sLane == 4 && myTransform.position.x <= Line4 + LaneBorder && myTransform.position.x >= Line4 - LaneBorder || sLane == 3 && myTransform.position.x <= Line3 + LaneBorder && myTransform.position.x >= Line3 - LaneBorder || sLane == 2 && myTransform.position.x <= Line2 + LaneBorder && myTransform.position.x >= Line2 - LaneBorder || sLane == 1 && myTransform.position.x <= Line1 + LaneBorder && myTransform.position.x >= Line1 - LaneBorder ){
			LaneSpeed = 0;
		} else {
			if(sLane == 4 && myTransform.position.x <= Line4 - LaneBorder || sLane == 3 && myTransform.position.x <= Line3 - LaneBorder || sLane == 2 && myTransform.position.x <= Line2 - LaneBorder || sLane == 1 && myTransform.position.x <= Line1 - LaneBorder ){
				LaneSpeed = 0.1f;
				if(WrongWay){
					LaneSpeed = -0.1f;
				}
			}
			
			if(sLane == 4 && myTransform.position.x >= Line4 + LaneBorder || sLane == 3 && myTransform.position.x >= Line3 + LaneBorder || sLane == 2 && myTransform.position.x >= Line2 + LaneBorder || sLane == 1 && myTransform.position.x >= Line1 + LaneBorder ){
				LaneSpeed = -0.1f;
				if(WrongWay){
					LaneSpeed = 0.1f;
				}
			}
			
		}	
		
	}
	
	/// <summary>
	/// Closes 10% of the gap on each call, and it is called every frame: going from 20 toward 30
	/// gives 21, then 21.9.
	/// </summary>
	void speedChange(float targerSpeed){
		CarSpeed = Mathf.Lerp(CarSpeed , targerSpeed , 0.1f);
	}
	
	/// <summary>
	/// A hit by a car, a bullet or the player marks the car crashed. The force, the hidden shadow
	/// and the sound happen only on the first hit.
	/// </summary>
	void OnCollisionEnter(Collision col) {
		
		if( col.gameObject.tag == "Car" || col.gameObject.tag == "car" || col.gameObject.tag == "bullet" || col.gameObject.tag == "Player"){
			if(Crashed){
				
			} else {
				GetComponent<Rigidbody>().AddForce(500,2000,500);
				Shadow.SetActive(false);
				if(GM.SFXB){
					GetComponent<AudioSource>().PlayOneShot(SmallCrash);	
				}
			}
			
			GetComponent<Rigidbody>().velocity = GetComponent<Rigidbody>().velocity + speedCrash;
			Crashed = true;
		}
		
		// Touching the object named Yeralti sends the car straight back to the pool.
		if(col.gameObject.name== "Yeralti"){
			Debug.Log("yeraltina girdi");
			Parket();
		}
	}
	
}
