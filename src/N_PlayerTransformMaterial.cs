using UnityEngine;

public class N_PlayerTransformMaterial : MonoBehaviour
{
    public Material Mat;
    public Texture[] MatTex;
    int ColorIndex;
    // Start is called before the first frame update
    void Start()
    {
        // The shared material asset is changed, so every user of it takes this color.
        ColorIndex = PlayerPrefs.GetInt("PlayerColor");
        Mat.SetTexture("_MainTex", MatTex[ColorIndex]);

    }
}
