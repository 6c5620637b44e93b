/*
 * Drives a menu character that changes form. It starts in robot form with only RiggedGO active,
 * and each switch activates TransformGO and sets its Animator's "toRobot" bool to pick the
 * transition direction. Each frame a switch can be requested by the left or right arrow key or by
 * a 10-second timer; isRobot records the current form and decides which request counts, and an
 * accepted one plays TransformSound when the "SFX" preference is 0.
 */
using UnityEngine;

public class TransformControllerMenu : MonoBehaviour {
	
	public bool isRobot;
	private int SFX;
	
	public bool toSahin;
	public bool toRobot;
	
	public float TransformTimer;
	
	public GameObject RiggedGO;
	public GameObject SahinGO;
	public GameObject TransformGO;
	
	public AudioClip TransformSound;
	
	
	private Animator Anim;
	
	
	
	void Start () {
		
		isRobot = true;
		
		RiggedGO.SetActive(true);
		SahinGO.SetActive(false);
		TransformGO.SetActive(false);
		
		TransformTimer = 0;
		
		Anim = TransformGO.GetComponent<Animator>();
		
		if(isRobot == true)
		{
			Anim.SetBool("toRobot", false);
			
		}
		else
		{
			Anim.SetBool("toRobot", true);
		}
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Input.GetKey(KeyCode.LeftArrow) )
		{			
			toSahin = true;
		}
		
		
		
		if (Input.GetKey(KeyCode.RightArrow) )
		{			
			toRobot = true;
		}
		
		
		TransformTimer = TransformTimer + Time.deltaTime;
		
		if(TransformTimer > 10)
		{
			
			TransformTimer = 0;
			
			if(isRobot == true)
			{
				toSahin = true;
			}
			
			else
			{
				toRobot = true;
			}
			
		}
		
		// A request for the form already held is dropped here, so holding an arrow key triggers
		// the sound and animation only on the first frame.
		if(isRobot == true)
		{
			toRobot = false;	
		}
		
		else
		{
			toSahin = false;
		}
		
		if(toRobot == true || toSahin == true)
		{
			SFX = PlayerPrefs.GetInt("SFX");
			
			if (SFX == 0)
			{
				GetComponent<AudioSource>().PlayOneShot(TransformSound);
			}
			
		}
		
		if(toRobot == true)
		{
			isRobot = true;
			
			TransformGO.SetActive(true);
			Anim.SetBool("toRobot", true);
			SahinGO.SetActive(false);
			
		}
		
		
		
		if(toSahin == true)
		{
			isRobot = false;
			
			TransformGO.SetActive(true);
			Anim.SetBool("toRobot", false);
			RiggedGO.SetActive(false);
			
			
		}
		
		
		
		
		
	}
}
