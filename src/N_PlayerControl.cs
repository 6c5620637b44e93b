/*
 * Drives the player's run and steering each physics step from cross-platform buttons and the
 * horizontal axis, keeping N_GameManager's shared speed in step with its own. Jumps, shots and
 * movement depend on flags held elsewhere: TC.toJump and TC.collJump pass jump requests and
 * collider shrinking to and from N_TransformController, while GM.isRobot, GM.TransformStatus and
 * GM.isGameOver decide what a step does. Energy lives in LevelInfo.PlayerEnergy and is drained by
 * a timer and by shots. Collisions set the grounded flag and report damage to the manager.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class N_PlayerControl : MonoBehaviour {

    public float PlayerSpeed;
    public int Energy;
    public float PlayerMaxSpeedSR;
    public float PlayerMaxSpeed;
    public float PlayerMinSpeed;
    public float GasMomentum;
    public float BreakMomentum;
    public float transformSpeed;
    public float TurnSpeedPower;
    public float TurnSpeed;
    public float gyroPower;
    public float HControlSensitivity;
    public float speedRatio;

    public Transform ShootHand;
    public GameObject ShootObject;

    public GameObject SahinGO;
    public GameObject RiggedGO;

    public bool Crash;
    private float timer;
    
    public float speedX;
    public float speedY;
    public float speedZ;

    private N_GameManager GM;
    private N_TransformController TC;

    private bool Left;
    private bool Right;
    private bool Up;
    private bool Down;
    public bool isGround;

    private Vector3 speed;
    private int damage;
    private Animator Anim;

    public AudioClip AudioJump;

    /// <summary>
    /// An object named GameManager must exist and RiggedGO must carry an Animator. Speed starts at
    /// the minimum, the cap raise runs after 120 s and then every 180 s, and energy drains every 2
    /// s.
    /// </summary>
    void Start () {
        speedX = 0;
        speedY = 0;
        speedZ = 0;
        PlayerMaxSpeedSR = 75;
        PlayerMaxSpeed = 75;               
        PlayerMinSpeed = 10;               
        Crash = false;
        GM = GameObject.Find("GameManager").GetComponent<N_GameManager>();
        TC = GetComponent<N_TransformController>();
        Anim = RiggedGO.GetComponent<Animator>(); 

        GM.PlayerSpeed = PlayerMinSpeed;
        InvokeRepeating("MaxSpeedRaise", 120, 180);  
        Energy = 100;
        LevelInfo.PlayerEnergy = 100;
        InvokeRepeating("EnergyDown", 2, 2);  
    }
    

    /// <summary>
    /// Forcing identity rotation each frame keeps the body upright whatever the physics did, and
    /// leaving the x band from -1 to 19 reports a crash of 101. jump() runs while TC.toJump is
    /// still true, which skips its timer check, and the flag is cleared afterwards so the request
    /// fires once.
    /// </summary>
    void Update() {

        transform.rotation = Quaternion.Euler(0, 0, 0);
        if (transform.position.x < -1 || transform.position.x > 19) {
            GM.GetCrash(101);
        }
        if (TC.toJump) { jump(); TC.toJump = false; }


        LevelInfo.PlayerPosition = transform.position;     


    }

    /// <summary>
    /// Takes one point per call and stops at 0, so the starting 100 is gone after about 200 s.
    /// </summary>
    void EnergyDown() {
        if (LevelInfo.PlayerEnergy > 0) {
            LevelInfo.PlayerEnergy--;
        }


    }

    void MaxSpeedRaise() {
        if (PlayerMaxSpeed < 60) {
            PlayerMaxSpeed += 5;
        }
    }

    /// <summary>
    /// Input flags are rebuilt every step, and the axis is snapped to -1, 0 or 1, so analog
    /// steering only picks a direction.
    /// </summary>
    void FixedUpdate() {
        

        PlayerMaxSpeedSR = PlayerMaxSpeed;
        if (GM.isRobot) {
        }
        GM.PlayerMaxSpeed = PlayerMaxSpeedSR;
        GM.PlayerMinSpeed = PlayerMinSpeed;


        Left = false;
        Right = false;
        Up = false;
        Down = false;



        if (CrossPlatformInputManager.GetButtonDown("Transform")) {
            Debug.Log("Transform");


        }
        if (CrossPlatformInputManager.GetButton("Jump")) {
            jump();
        }
        if (CrossPlatformInputManager.GetButton("Shoot")) {
            Shoot();
        }
        
        if (CrossPlatformInputManager.GetButton("Gas")) {
            Up = true;
        }

        if (CrossPlatformInputManager.GetButton("Brake")) {
            Down = true;
        }

        HControlSensitivity = CrossPlatformInputManager.GetAxis("Horizontal");

        if (HControlSensitivity < 0) { Left = true; }
        if (HControlSensitivity > 0) { Right = true; }
        if (Left) { HControlSensitivity = -1; }
        if (Right) { HControlSensitivity = 1; }

        PlayerSpeed = GM.PlayerSpeed;
        // Speed 30 gives 20, capped to 10, then 6.67 in robot mode; speed 9 gives 6, then 4.
        TurnSpeedPower = PlayerSpeed * 2 / 3;
        if (TurnSpeedPower > 10) { TurnSpeedPower = 10; }
        if (GM.isRobot) {
            TurnSpeedPower = TurnSpeedPower * 2 / 3;
        }
        if (GM.isGameOver) {
            PlayerSpeed = Mathf.Lerp(PlayerSpeed, 0, 0.05f);
            GM.PlayerSpeed = PlayerSpeed;
        } else {
            if (isGround) {
                //hareket
                if (Left || Right) {
                    // Steering eases 10% toward its target each step; on release it eases 20%
                    // toward zero and snaps to zero inside ±0.01 so it cannot creep forever.
                    TurnSpeed = Mathf.Lerp(TurnSpeed, TurnSpeedPower * HControlSensitivity, 0.1f);
                } else {
                    TurnSpeed = Mathf.Lerp(TurnSpeed, 0, 0.2f);
                    if (TurnSpeed > 0 & TurnSpeed < 0.01f) { TurnSpeed = 0; }
                    if (TurnSpeed > -0.01f & TurnSpeed < 0) { TurnSpeed = 0; }
                }

                if (Down || Up) {
                    if (Up) {
                        PlayerSpeed += GasMomentum;
                    }
                    if (Down) {


                        if (PlayerSpeed > 0) { }

                        // Braking never takes the speed below PlayerMinSpeed, so the player cannot
                        // stop by braking.
                        if (PlayerSpeed > 0.01f) {
                            PlayerSpeed -= BreakMomentum;
                        }
                        if (PlayerSpeed < PlayerMinSpeed) { PlayerSpeed = PlayerMinSpeed; }
                    }
                } else {
                }
            }

            if (PlayerSpeed > PlayerMaxSpeedSR) { PlayerSpeed = PlayerMaxSpeedSR; }

            GM.PlayerSpeed = PlayerSpeed;
            SahinGO.GetComponent<AudioSource>().pitch = 1 + (PlayerSpeed / PlayerMaxSpeed);

            speedX = TurnSpeed;
            speedZ = PlayerSpeed;

            speed = new Vector3(speedX, speedY, speedZ);
            // Inside FixedUpdate, Time.deltaTime is the fixed step, so speed is in units per
            // second; height in this file changes only through the Rigidbody velocity set in
            // jump().
            GetComponent<Rigidbody>().MovePosition(GetComponent<Rigidbody>().position + speed * Time.deltaTime);

            if (isGround) {
                // With a minimum of 10 the divisor is 60, so speed 30 gives a ratio of 0.5 and an
                // animation speed of 1.2; the 1.9 cap is reached at speed 72.
                speedRatio = GM.PlayerSpeed / ((40 - PlayerMinSpeed) * 2);
                Anim.speed = 0.7f + speedRatio;
                if (Anim.speed > 1.9f) { Anim.speed = 1.9f; }
            }

        }
        GM.isGround = isGround;


    }


    /// <summary>
    /// Cars and enemies cost 20 and bullets 40, and each of them drops the speed to the minimum.
    /// Touching Ground is what allows the next jump, and in robot mode any collision clears the
    /// jump animation.
    /// </summary>
    void OnCollisionEnter(Collision other) {
        if (other.gameObject.tag == "car" || other.gameObject.tag == "Car" || other.gameObject.tag == "Enemy" || other.gameObject.tag == "bullet") {
            damage = 20;
            if (other.gameObject.tag == "bullet") { damage = 40; }
            GM.GetCrash(damage);

            SetPlayerSpeedMin();
        }
        if (other.gameObject.tag == "Car") {

        }
        if (other.gameObject.tag == "Ground"    ) {
            isGround = true;

        }

        if (GM.isRobot) { Anim.SetBool("animJump", false); }

    }


    /// <summary>
    /// FixedUpdate calls this while Shoot is held, so a robot with energy fires one shot per step,
    /// placed 1 below and 5 ahead of the hand.
    /// </summary>
    public void Shoot() {

        if (LevelInfo.PlayerEnergy > 0 && GM.isRobot) {
            Instantiate(ShootObject, new Vector3(ShootHand.position.x, ShootHand.position.y - 1, ShootHand.position.z + 5), Quaternion.identity);
            EnergyMinus(1);
        }
    }

    /// <summary>
    /// Works from the shared LevelInfo value rather than the local field and clamps at 0, so energy
    /// 1 minus 3 gives 0.
    /// </summary>
    public void EnergyMinus(int x) {
        Energy = LevelInfo.PlayerEnergy - x;
        if (Energy < 0) { Energy = 0; }
        if (Energy == 0) {
            
        }
        LevelInfo.PlayerEnergy = Energy;
    }


    public void SetPlayerSpeedMin() {
        PlayerSpeed = PlayerMinSpeed;
        GM.PlayerSpeed = PlayerSpeed;
    }


    /// <summary>
    /// The timer advances only inside these calls, so a held button must build up more than 0.04 s
    /// after a jump; above 5 it wraps to 1. collJump is set even when no jump happens. A grounded
    /// robot gains upward velocity of 10 at TransformStatus 3 and 12 at status 2, while car form
    /// only clears the grounded flag.
    /// </summary>
    void jump() {
        timer += Time.deltaTime;
        TC.collJump = true;

        if (timer > 5) {
            timer = 1;

        }
        if ((timer > 0.04f) || (TC.toJump)) {
            if (isGround) {
                if (GM.isRobot) {
                    Anim.SetBool("animJump", true);
                    Anim.speed = 1;                                       //Normal Jump animation Speed
                    if (!GM.isGameOver && GM.SFXB) {
                        GetComponent<AudioSource>().PlayOneShot(AudioJump);
                    }
                    if (GM.TransformStatus == 3) {
                        GetComponent<Rigidbody>().velocity = GetComponent<Rigidbody>().velocity + Vector3.up * 10;
                    }
                    if (GM.TransformStatus == 2) {
                        GetComponent<Rigidbody>().velocity = GetComponent<Rigidbody>().velocity + Vector3.up * 12;
                    }

                }
                timer = 0;
                isGround = false;

            }
        }
    }

}
