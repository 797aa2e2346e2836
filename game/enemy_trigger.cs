/*
 * Turns presses on the fire texture of a button set loaded from the Resources prefab Buttons22
 * into the fire_button flag. While that flag is set, Update plays the attack audio and cross-fades
 * the PlayerSolider attack animation every frame, and delayed Invoke calls to disable clear the
 * flag. Escape or a touch on the pause texture stops time, hides the buttons and sets
 * gameplay_manager.pause_bool. A PlayerPrefs resume_button value of 1 shows the buttons again.
 */
using UnityEngine;

public class enemy_trigger : MonoBehaviour
{
		
	public AnimationClip attack_anim;
	
	bool allow_attack_bool;
	
	bool once;
	
	GameObject Buttons;
	
	GUITexture fire_button_tex;
	
	GameObject attack_audio;
	
	GUITexture PauseT;
	
	bool fire_button;

	public GameObject mainCanvas;
	
	public GUIStyle text_style;
	
	void Awake()
	{
		
		Buttons=Instantiate(Resources.Load("Buttons22",typeof(GameObject)))as GameObject ;
		
		fire_button_tex = Buttons.transform.FindChild("Acc").GetComponent<GUITexture>();
		
		PauseT = Buttons.transform.FindChild("Pause").GetComponent<GUITexture>();
		
	}
	
	// Use this for initialization
	void Start () 
	{
		
		allow_attack_bool=true;
		
		PlayerPrefs.SetInt("11",0);
		PlayerPrefs.SetInt("22",0);
		PlayerPrefs.SetInt("33",0);
		PlayerPrefs.SetInt("44",0);
		PlayerPrefs.SetInt("55",0);
		PlayerPrefs.SetInt("66",0);
		PlayerPrefs.SetInt("77",0);
		
		// Font size scales with screen width: 600 pixels gives 25, and 1200 gives 50.
		text_style.fontSize=Screen.width*25/(600);
		
		PlayerPrefs.SetInt("attack_button",0);
		PlayerPrefs.SetInt("resume",1);
		fire_button=false;

	}
	// Update is called once per frame
	void Update ()
	{
	
		
		if(PlayerPrefs.GetInt("resume_button")==1)
		{
			Buttons.SetActive(true);
			
			PlayerPrefs.SetInt("resume_button",0);
		}
		
			if(!gameplay_manager.pause_bool && Input.GetKey(KeyCode.Escape) )
		{
			Time.timeScale=0;
			Buttons.SetActive(false);
			gameplay_manager.pause_bool=true;	
				
			
		}
		
		if(fire_button)
		{
			// Restarts the clip only when it has stopped or was muted by disable, so a held attack
			// does not restart it every frame.
			if(!GameObject.Find("attack Audio").GetComponent<AudioSource>().isPlaying || GameObject.Find("attack Audio").GetComponent<AudioSource>().mute)
			{
			GameObject.Find("attack Audio").GetComponent<AudioSource>().mute=false;
			GameObject.Find("attack Audio").GetComponent<AudioSource>().Play();
			}
			GameObject.Find("PlayerSolider").animation.CrossFade("Allosaurus_Attack01",0.5f,PlayMode.StopAll);
		}
		
	
	}
	
	void attack_disable()
	{
		allow_attack_bool=false;
	}
	
	void disable()
	{
		allow_attack_bool=true;
			PlayerPrefs.SetInt("attack_button",0);
			fire_button=false;
			GameObject.Find("attack Audio").GetComponent<AudioSource>().mute=true;
	}
	
	
	void OnGUI()
	{
		
			if((Input.GetMouseButton(0) && fire_button_tex.HitTest(Input.mousePosition)) || ( Input.GetKey(KeyCode.K) && allow_attack_bool) )
			{
				fire_button=true;
				// attack_disable blocks the K key path at once, and disable reopens it after 1.5
				// seconds.
				Invoke("attack_disable",0);
				Invoke("disable",1.5f);
			}
		
		
		
		
		foreach(Touch t in Input.touches) 
		{	
			if(t.phase==TouchPhase.Stationary)
			{	
				
				// Touch attacks also need allow_attack_bool and end after 0.9 seconds.
				if(fire_button_tex.HitTest(t.position)&& allow_attack_bool)
				{
				PlayerPrefs.SetInt("attack_button",1);
				fire_button=true;	
				Invoke("disable",0.9f);		
				}
					
				
				
			}
			
			
			if(t.phase==TouchPhase.Ended)
			{	
				
				if(fire_button_tex.HitTest(t.position))
				{
					
				}
			
			}
			
			
			 // Same pause steps as Escape in Update, and it also sets the PlayerPrefs Pause key.
			 if(!gameplay_manager.pause_bool && t.phase==TouchPhase.Stationary && PauseT.HitTest(t.position))
			{
				
				PlayerPrefs.SetInt("Pause",1);
				Time.timeScale=0;
				Buttons.SetActive(false);
				gameplay_manager.pause_bool=true;
				
				
			}
			
		
			
		}
		
	
	}
	
	
	
}
