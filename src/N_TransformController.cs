/*
 * Switches the player between robot and car form on button presses, changing the active model,
 * which of two box colliders is enabled and the transform animation, and copies the form to
 * N_GameManager each frame. It also shrinks the robot collider while N_PlayerControl's collJump
 * flag is set and then grows it back; toJump carries a jump request the other way.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class N_TransformController : MonoBehaviour
{
    public bool isRobot;
    public bool toJump;
    bool toSahin;
    bool toRobot;
    N_GameManager GM;

    public GameObject RiggedGO;
    public GameObject SahinGO;
    public GameObject TransformGO;

    public float coly;                      //for collider admin smoot 
    public Vector3 CollV3;                  //for collider admin smoot 
    public bool collJump;                   //for collider admin smoot 
    BoxCollider[] myColliders;              //for collider smooth

    Animator Anim;


    // Start is called before the first frame update
    void Start () {
        isRobot = true;
        collJump = false;                 //for collider admin smooth

        RiggedGO.SetActive(true);
        SahinGO.SetActive(false);
        TransformGO.SetActive(false);
        Anim = TransformGO.GetComponent<Animator>();
        if (isRobot) { Anim.SetBool("toRobot", false); } else { Anim.SetBool("toRobot", true); }

        // Index 0 is the robot collider and index 1 the car collider, so the object needs at least
        // two BoxColliders in that order.
        myColliders = gameObject.GetComponents<BoxCollider>();


        GM = GameObject.Find("GameManager").GetComponent<N_GameManager>();
        GM.TransformStatus = 3;     //robot normal
        
    }

    // Update is called once per frame
    void Update () {

        if (CrossPlatformInputManager.GetButtonDown("TransformToRobot")) {
            toRobot = true;
        } else
        if (CrossPlatformInputManager.GetButtonDown("TransformToCar")) {
            toSahin = true;
        }




        // A request for the form already held is cleared here, so only a real switch reaches the
        // block below. toRobot survives the frame of a switch to robot, so the next frame turns it
        // into a jump.
        if (isRobot) {                       //normal
            if (toRobot) { toJump = true; }      //bazen çöküyordu, bu düzeltme gerekti
        }
        if (isRobot) {                       //normal
            toRobot = false;
            myColliders[0].enabled = true;
            myColliders[1].enabled = false;
        } else {
            toSahin = false;
            myColliders[0].enabled = false;
            myColliders[1].enabled = true;

        }

        // While airborne above 1.05, the robot collider's height eases 15% toward 0 each frame,
        // from 4.22 to 3.59 after one frame, and dropping under 0.05 ends it; otherwise the height
        // grows back 8% toward 4.22 while it is below 4.2.
        if (collJump && gameObject.transform.position.y > 1.05f) {
            CollV3 = myColliders[0].size;
            coly = CollV3.y;
            coly = Mathf.Lerp(coly, 0, 0.15f);
            CollV3 = new Vector3(CollV3.x, coly, CollV3.z);
            myColliders[0].size = CollV3;

            if (myColliders[0].size.y < 0.05f) {
                collJump = false;
            }
        } else
        if (myColliders[0].size.y < 4.2f) {
            CollV3 = myColliders[0].size;
            coly = CollV3.y;
            coly = Mathf.Lerp(coly, 4.22f, 0.08f);
            CollV3 = new Vector3(CollV3.x, coly, CollV3.z);
            myColliders[0].size = CollV3;
        }

        if (toRobot) {
            isRobot = true;
            TransformGO.SetActive(true);
            Anim.SetBool("toRobot", true);
            GM.TransformStatus = 2;
            SahinGO.SetActive(false);
        }
        if (toSahin) {
            isRobot = false;
            TransformGO.SetActive(true);
            Anim.SetBool("toRobot", false);
            GM.TransformStatus = 2;
            RiggedGO.SetActive(false);
        }

        GM.isRobot = isRobot;

    }
}
