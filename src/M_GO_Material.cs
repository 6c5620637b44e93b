using UnityEngine;

/// <summary>
/// Holds two material slots, but Start is empty and nothing is applied.
/// </summary>
public class M_GO_Material : MonoBehaviour {

	public Material BridgeMat, DesertMat;
	private Material Mat;
	// Use this for initialization
	void Start () {
	}
	

}
