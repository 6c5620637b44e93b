using UnityEngine;

public class FPSDisplay : MonoBehaviour
{
	float deltaTime = 0.0f;
	
	void Update()
	{
		// Moving average that shifts the estimate 10% toward the latest frame time, smoothing
		// spikes.
		deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
	}

		

		void OnGUI()
	{
		int w = Screen.width, h = Screen.height;
		
		GUIStyle style = new GUIStyle();

		Rect rect = new Rect(0, 0, w, h * 2 / 100);
		style.alignment = TextAnchor.UpperLeft;
		// Font scales with the screen to the label's height, so 1080 px high gives size 21.
		style.fontSize = h * 2 / 100;
		style.normal.textColor = new Color (0.0f, 0.0f, 0.5f, 1.0f);
		float msec = deltaTime * 1000.0f;
		float fps = 1.0f / deltaTime;
		string text = string.Format("{0:0.0} ms ({1:0.} fps)", msec, fps);
		GUI.Label(rect, text, style);	}
}
