/*
 * Tilts the vehicle model toward the player's input every frame by easing its rotation toward a
 * target built from the steering axis and the gas and brake buttons.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using UnityEngine.EventSystems;

public class N_SahinAnimation : MonoBehaviour {
    public float transformSpeed;
    public float gyroPower;
    public float HControlSensitivity;
    public float rotateX;
    public float rotateY;
    public float rotateZ;
    public float speedX;
    public float speedY;
    public float speedZ;

    bool Left;
    bool Right;
    bool Up;
    bool Down;


    /// <summary>
    /// The 90 yaw set here is replaced on the first Update.
    /// </summary>
    void Start () {
        rotateX = 0;
        rotateY = 90;
        rotateZ = 0;
    }

    void Update () {

        Left = false;
        Right = false;
        Up = false;
        Down = false;

        if (CrossPlatformInputManager.GetButton("Gas")) {
            Up = true;
        }
        if (CrossPlatformInputManager.GetButton("Brake")) {
            Down = true;
        }
        HControlSensitivity = CrossPlatformInputManager.GetAxis("Horizontal");
        if (HControlSensitivity < 0) {Left = true;}
        if (HControlSensitivity > 0) { Right = true; }
        if (Left) { HControlSensitivity = -1; }
        if (Right) { HControlSensitivity = 1; }        


        // Steering yaws ±3; the ±7 it gives rotateX is always replaced below, where gas gives
        // -1.5, brake gives 1.5 and wins when both are held, and neither gives 0.
        if (Left || Right) {
            rotateY = 3 * HControlSensitivity;
            rotateX = 7 * HControlSensitivity;
        } else {
            rotateY = 0;
            rotateZ = 0;
        }

        if (Down || Up) {
            if (Up) {
                rotateX = -1.5f;
                
            }
            if (Down) {
                rotateX = 1.5f;
            }
        } else {
            rotateX = 0;
            
        }

        // transformSpeed is the fraction eased per frame, so the rate of tilt depends on the frame
        // rate.
        transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(rotateX, rotateY, rotateZ), transformSpeed);
    }


}
