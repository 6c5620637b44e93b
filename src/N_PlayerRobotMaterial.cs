/*
 * Gives the renderer the Mats entry at the saved PlayerColor index, which is 0 when none is saved,
 * in both Awake and Start.
 */
using UnityEngine;

public class N_PlayerRobotMaterial : MonoBehaviour
{
    public Material[] Mats;
    int ColorIndex;
    void Awake()
    {
        ColorIndex = PlayerPrefs.GetInt("PlayerColor"); 
        GetComponent<Renderer>().material = Mats[ColorIndex];       

    }

    void Start () {
        ColorIndex = PlayerPrefs.GetInt("PlayerColor");         
        GetComponent<Renderer>().material = Mats[ColorIndex];   

    }
}
