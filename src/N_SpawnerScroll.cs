using UnityEngine;

/// <summary>
/// Keeps this object a fixed z offset from the followed object.
/// </summary>
public class N_SpawnerScroll : MonoBehaviour
{
    public GameObject FollowObject;
    public float FollowX;
    public float FollowY;
    public float FollowZ;
    
    private float newX;
    private float newY;
    private float newZ;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
        newZ = FollowObject.transform.position.z + FollowZ;

        // X and y are pinned to 0; FollowX and FollowY are unused.
        transform.position = new Vector3(0, 0, newZ);
    }
}
