using UnityEngine;

/// <summary>
/// Ad flag is read but both branches are empty.
/// </summary>
public class Banner : MonoBehaviour
{
    private int bannerId1;
    public bool adson;

    void Awake () {
    }

    // Start is called before the first frame update
    void Start()
    {

        if (adson) {

        }
        else {

        }

    }
}
