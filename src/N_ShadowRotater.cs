using UnityEngine;

public class N_ShadowRotater : MonoBehaviour
{
    public GameObject PlayerParent;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Lays the shadow flat and turns it with the player's heading in degrees.
        transform.rotation = Quaternion.Euler(90, PlayerParent.transform.eulerAngles.y, transform.rotation.z);        //Neden Y, çünkü droronunla Shadowlar yer değiştirdi
    }
}
