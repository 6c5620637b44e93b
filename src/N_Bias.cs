/*
 * Sets the mipmap bias of the material's main and bump textures to Bias once.
 */
using UnityEngine;

public class N_Bias: MonoBehaviour {

	public float Bias;
	
	//MATERIALLARIN BULANIKLIĞINI KONTROL EDEN KOD
	
	void Start () {

		GetComponent<Renderer>().material.GetTexture("_MainTex").mipMapBias = Bias;
		GetComponent<Renderer>().material.GetTexture("_BumpMap").mipMapBias = Bias;
	}

	
}
