/*
 * Recycles a fixed set of road and scenery pieces by moving each one forward along z once the
 * player has run far enough past it, so the track never runs out.
 */
using UnityEngine;

public class N_RoadScroll : MonoBehaviour
{
    public GameObject RoadA;
    public GameObject RoadB;
    public GameObject RoadC;
    public GameObject Player;
    public GameObject EnvA;
    public GameObject EnvB;
    /// <summary>
    /// Chooses the three-road layout, which is the only one that uses RoadC, or the two-road
    /// layout, which is the only one that uses EnvA and EnvB.
    /// </summary>
    public bool V2Roads;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Three roads leapfrog here: a piece at z 0 moves to 750 once the player passes z 260.
        if (V2Roads) {
            if (Player.transform.position.z > RoadA.transform.position.z +260) {
                RoadA.transform.position = new Vector3(RoadA.transform.position.x, RoadA.transform.position.y, RoadA.transform.position.z + 750);
            }            
            if (Player.transform.position.z > RoadB.transform.position.z +260) {
                RoadB.transform.position = new Vector3(RoadB.transform.position.x, RoadB.transform.position.y, RoadB.transform.position.z + 750);
            }            
            if (Player.transform.position.z > RoadC.transform.position.z +260) {
                RoadC.transform.position = new Vector3(RoadC.transform.position.x, RoadC.transform.position.y, RoadC.transform.position.z + 750);
            }            
        } else {
            // Two roads and two scenery pieces each move 400 ahead once the player is 120 past
            // them, and a piece moves at most one step per frame.
            if (Player.transform.position.z > RoadA.transform.position.z +120) {
                RoadA.transform.position = new Vector3(RoadA.transform.position.x, RoadA.transform.position.y, RoadA.transform.position.z + 400);
            }            
            if (Player.transform.position.z > RoadB.transform.position.z +120) {
                RoadB.transform.position = new Vector3(RoadB.transform.position.x, RoadB.transform.position.y, RoadB.transform.position.z + 400);
            }            
            if (Player.transform.position.z > EnvA.transform.position.z +120) {
                EnvA.transform.position = new Vector3(EnvA.transform.position.x, EnvA.transform.position.y, EnvA.transform.position.z + 400);
            }            
            if (Player.transform.position.z > EnvB.transform.position.z +120) {
                EnvB.transform.position = new Vector3(EnvB.transform.position.x, EnvB.transform.position.y, EnvB.transform.position.z + 400);
            }
        }
    }
}
