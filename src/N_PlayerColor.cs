/*
 * In Awake, tints this object's material through the shader vector _CarColor using the saved
 * PlayerColor index 0 to 4. Any other index leaves the vector at zero.
 */
using UnityEngine;

public class N_PlayerColor : MonoBehaviour {

	private Vector3 ShaderColor;
	
	private int ColorIndex;

	void Awake () {
		
		ColorIndex = PlayerPrefs.GetInt("PlayerColor");
		
		if(ColorIndex == 0){
			ShaderColor = new Vector3(1, 1, 1);
		}
		if(ColorIndex == 1){
			ShaderColor = new Vector3(0.54f, 0f, 0f);
		}
		if(ColorIndex == 2){
			ShaderColor = new Vector3(0, 0, 0);
		}
		if(ColorIndex == 3){
			ShaderColor = new Vector3(0.45f, 0.78f, 0);
		}
		if(ColorIndex == 4){
			ShaderColor = new Vector3(0.52f, 0.8f, 0.92f);
		}
		
		GetComponent<Renderer>().material.SetVector("_CarColor",ShaderColor);

	}
	
}
