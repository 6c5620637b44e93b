using UnityEngine;

public class N_Rotate : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // A fixed 10 degrees per frame, so spin speed depends on frame rate.
        transform.Rotate(Vector3.right * -10);
    }
}
