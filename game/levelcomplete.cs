/*
 * Waits for a tagged collider to stay in this trigger zone, then fills a parking bar and ends the
 * level. Entering starts a frame counter. Once that counter passes 60, the static timer drives the
 * bar. At 12 the truck's control is turned off and the manager is told the level is clear. Leaving
 * the zone resets the counter and the timer.
 */
using UnityEngine;
using UnityEngine.UI;

public class levelcomplete : MonoBehaviour {
		public GUIStyle timerText;
		public bool reverseParking ;
	public static bool startTimer;
	
	/// <summary>
	/// Static, so every instance and other scripts share one timer and one start flag.
	/// </summary>
	public static float timer;
		private int time;
		private bool done;
		private float fill_cent = 0f;
		public Image parking;
		public GameObject canvas;
		public CanControlScript car ;
		private int activate_endpoint ;
		private int activate_endcounter;
		public NewGameManager gameplay_manager_script;
		private AudioClip enter_area;
		
		
	
		void Awake(){
				}
	
		
		// Use this for initialization
		void Start () {
				fill_cent = 0f;
				enter_area	= Resources.Load("Sounds/reached",typeof(AudioClip))as AudioClip;
				done = false;
	timer = 0; 
	startTimer = false;
				timerText.fontSize = Screen.width * 75 / 1000;
	gameplay_manager_script = GameObject.Find ("gameplay_manager").GetComponent<NewGameManager>();
				car = GameObject.Find("Truck").GetComponent<CanControlScript>();
				car.GetComponent<CanControlScript>().enabled = true;
				}
		
		// Update is called once per frame
		void Update () {
				
				if (activate_endpoint == 1){
						activate_endcounter ++;
				
				// This counts frames, not seconds, so the wait before the bar starts filling
				// varies with frame rate.
				if (activate_endcounter >60){ 
						
	if (startTimer == true){
	// The timer grows at three times real time: the bar is full at 10, about 3.3 seconds, and the
	// level ends at 12, about 4 seconds.
	timer += Time.deltaTime+Time.deltaTime+ Time.deltaTime;
	canvas.SetActive (true);  
	parking.fillAmount = timer/10;
				if (timer>= 12){
	startTimer = false;
				// done limits the vibration and level-clear step to a single run.
				if (done ==false){
				Handheld.Vibrate();
				car.GetComponent<CanControlScript>().enabled = false;
				gameplay_manager_script.level_clear_bool = true;
				done = true;
				}
				}
	}				
				}
				}
		}
		
		void OnTriggerEnter(Collider other) {
				print (other.gameObject.tag);
		// Level 4 reacts to the Attach tag instead of Player.
		if (PlayerPrefs.GetInt ("loadlevel")==4){
						if (other.gameObject.tag == "Attach"){
				activate_endpoint = 1;
				print ("else "+other.gameObject.tag);
				audio.PlayOneShot(enter_area);
	startTimer = true;
	}
						
				} 
				else{
				 if (other.gameObject.tag == "Player"){
				audio.PlayOneShot(enter_area);
	startTimer = true;
				activate_endpoint = 1;
	}
	}
}

void OnTriggerExit(Collider other) {
	if (PlayerPrefs.GetInt ("loadlevel")!=4){
			if (other.gameObject.tag == "Player"){
						activate_endpoint = 0;
										activate_endcounter = 0;
				fill_cent = 0f;
				startTimer = false;
					timer = 0;
					canvas.SetActive (false);  
				parking.fillAmount = 0f;
				}
	}
	else{
	// Level 4 resets on the Attach leaving but keeps the canvas and bar shown.
	if (other.gameObject.tag == "Attach"){
						activate_endpoint = 0;
										activate_endcounter = 0;
				fill_cent = 0f;
				startTimer = false;
					timer = 0;
				}
		}
}
}
