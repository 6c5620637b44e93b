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
        // Lays the shadow flat; rotation.y is a quaternion component, not an angle in degrees.
        transform.rotation = Quaternion.Euler(90, PlayerParent.transform.rotation.y, transform.rotation.z);        //Neden Y, çünkü droronunla Shadowlar yer değiştirdi
    }
}
