/*
 * Turns player input into motion for a vehicle driven by four WheelColliders, and draws its HUD.
 * Awake creates the on-screen button prefab and loads textures and clips. Start resets every flag
 * and schedules the engine loop. Each Update reads mouse and keyboard or touches on those buttons
 * and on a drawn steering wheel, sets motor torque, brake torque and steer angle, and spins and
 * turns the wheel meshes. Collisions lower a health value, and at zero a game over follows after a
 * delay. The script shares pause, game-over and level-clear flags with a NewGameManager, and
 * passes other state through PlayerPrefs keys and static fields.
 */
using UnityEngine;
using UnityEngine.UI;

public class CanControlScript : MonoBehaviour
{
	bool levelClear=false;
	public GUISkin skin;

	/// <summary>
	/// Start overwrites the font size of each of these styles as a share of screen width; for
	/// example, marksStyle on a 1920-pixel-wide screen gets 1920*25/1000 = 48.
	/// </summary>
	public GUIStyle marksStyle;
	public GUIStyle timerStyle;
	public GUIStyle speedStyle;
	public GUIStyle pauseStyle;
	public GUIStyle cameraStyle;
	public GUIStyle gamePauseStyle;
	public GUIStyle textStyle;
	public GUIStyle writingStyle;

	/// <summary>
	/// Both objects are shown while a brake button is held, and hidden on release or, on Android,
	/// when no finger is down.
	/// </summary>
	public GameObject halo1;
	public GameObject halo2;

	/// <summary>
	/// smoke starts emitting once health reaches zero; rearSmoke emits each frame the engine is on
	/// and CurrentSpeed lies between -10 and TopSpeed.
	/// </summary>
	public ParticleEmitter smoke;
	public ParticleEmitter rearSmoke;

	// Wheel colliders
	public WheelCollider FL;
	public WheelCollider FR;
	public WheelCollider RL;
	public WheelCollider RR;

	public GameObject mainCanvas;

	int mins=0;
	int secs=0;
	int frac=0;

	// Wheel transforms
	public Transform FL_Transform;
	public Transform FR_Transform;
	public Transform RL_Transform;
	public Transform RR_Transform;
	
	// This is a real simple approximation for the 'feeling' of the car steering.
	public float steerAngle = 0;

	// A car is useless without moving around, here's the car's motor
	public float TopSpeed;
	public float ReverseTopSpeed;
	public float CurrentSpeed=0.0f;
	/// <summary>
	/// Scaled by Time.fixedDeltaTime before it is written to the motorTorque of each of the four
	/// wheels.
	/// </summary>
	public float torque_value=0;
	
	//Buttons on left bottom GUI
	private GUITexture AccTexture;
	private GUITexture AccTouchedTexture;
	private GUITexture BrakeTexture;
	private GUITexture BrakeTouchedTexture;
	private GUITexture PauseT;
	private GUITexture gearT;
	private GUITexture carOFF_T;
	private GUITexture carON_T;
	private GUITexture dashBoard_T;
	
	private Texture2D truckHealthTex;
	private Texture2D gearHandleTex;

	/// <summary>
	/// A fraction from 0 to 1 that eases toward truckHealth/100 and sets the drawn width of the
	/// health bar.
	/// </summary>
	private float truckHealthTexWidth;

	/// <summary>
	/// Flipped only when the gear-handle animation finishes: true at gearVal 0, false at gearVal 1.
	/// </summary>
	bool reverse=false;
	
	bool area_bool=false;

	AudioClip click,back,CarCrash,carEngineFX,startUpFX,marksAddFX,marksSubFX,air_brake,enter_area;

	/// <summary>
	/// Latch that makes the zero-health branch in Update schedule game over only once.
	/// </summary>
	bool zeroHealth=false;

	[HideInInspector]
	public bool seatBelt=false;
	[HideInInspector]
	public bool carON=false;
	[HideInInspector]
	public bool allowSeatBelt=false;
	public float SteerWheelSize;
	
	/// <summary>
	/// Lets the air-brake sound play once per brake press; pressing the accelerator arms it again.
	/// </summary>
	bool brake_bool=true;
	public Texture2D steeringWheelTexture; 
	private Texture GPBG;
	private Texture LCBG;
	
	[HideInInspector]
	public bool allowPause=false;
	[HideInInspector]
	public bool trafficLightCrossed = false;
	
	/// <summary>
	/// Clamp for SteerWheelAngle in degrees. At 500, steerAngle can reach 500/20 = 25, and the
	/// front meshes turn up to 25*1.75 = 43.75 degrees.
	/// </summary>
	public float SteerMaxAngle = 500;     
	/// <summary>
	/// Offset added to the wheel rect's center to form the pivot of the GUI rotation.
	/// </summary>
	public Vector2 steeringWheelPivotPos = Vector2.zero; 
	/// <summary>
	/// Return-to-center rate in degrees per second when the wheel is released; Start replaces it
	/// with 600.
	/// </summary>
	public float WheelBackSpeed = 200f;
	/// <summary>
	/// rotate_wheel_bool is set when the mouse grabs the wheel; speed_check_bool is true whenever
	/// the speed measured on the previous frame was nonzero.
	/// </summary>
	public static bool rotate_wheel_bool;
	public static bool speed_check_bool;
	/// <summary>
	/// Accumulated rotation of the drawn wheel in degrees; positive values come from clockwise
	/// drags.
	/// </summary>
	private float SteerWheelAngle = 0.0f;     
	public bool WheelTouched = false;
	/// <summary>
	/// SteerWheelRect is where the wheel is drawn; SteerWheelRect2 is a slightly larger hit area.
	/// Both use GUI coordinates, where y grows downward.
	/// </summary>
	private Rect SteerWheelRect;
	private Rect SteerWheelRect2;
	
	/// <summary>
	/// Wheel center in screen coordinates, where y grows upward, so it can be subtracted from touch
	/// and mouse positions directly.
	/// </summary>
	private Vector2 SteerWheelCenter;        
	/// <summary>
	/// Angle between screen-up and the grab point on the previous frame; steering adds the change
	/// from this value.
	/// </summary>
	private float SteerWheelTempAngle = 0;
	/// <summary>
	/// fingerId of the touch holding the wheel; -1 until a touch grabs it.
	/// </summary>
	private int touchId = -1;
	private Vector2 touchPos;
	private Texture color_bg;
	
	public bool DisableButtons = false;
	/// <summary>
	/// Static flag, false until PlayMyAudio runs. Steering input, the health bar and the wheel
	/// drawing all wait for it.
	/// </summary>
	public static bool started=false;
	
	GameObject Buttons;
	
	bool positive = false;
	
	/// <summary>
	/// Runs from 0 to 100. Each qualifying collision removes 15, and Update clamps it at 0.
	/// </summary>
	float truckHealth=0;
	float val=0;
	/// <summary>
	/// 1 means forward and 0 means reverse. Values in between occur only while the handle is
	/// animating.
	/// </summary>
	float gearVal=0;
	
	/// <summary>
	/// While true, the health bar tint eases from red back to white after a hit.
	/// </summary>
	private bool truckHealthLerp = false;
	private float initialWheelSteerAngleFL;
	private float initialWheelSteerAngleFR;
	
	float truckHealthVal = 0;
	
	Color truckHealthTexColor;
	Color normalColor;
	
	bool gearValPositive = false;
	bool moveGear = false;
	
	Texture2D circle;
	
	bool levelClearAd = false;
	bool gameOverAd = false;
	bool level_clear_bool =false;
	bool level_gameover_bool = false;
	
	string levelTime;
	
	string carSpeed;
	
	bool nextLevelUnlocked=false;
	
	int marks=0;
	bool circleAlphaPositive = false;
	float circleAlpha;
	GameObject playerAudio;
	Behaviour haloLight1;
	Behaviour haloLight2;
	
	public NewGameManager gameplay_manager;

	/// <summary>
	/// Only hides the Buttons instance. OnGUI shows it again on the next pass in which no pause,
	/// game-over or level-clear flag is set and restart_button1 is not 1.
	/// </summary>
	public void check_buttons_false()
	{
		Buttons.SetActive (false);
	}

	public void check_buttons_true()
	{
		Buttons.SetActive (true);
	}

	/// <summary>
	/// Needs Awake to have run, because it uses Buttons, carON_T, carOFF_T and carEngineFX, which
	/// Awake fills.
	/// </summary>
	void Start()
	{
		gameplay_manager = GameObject.Find ("gameplay_manager").GetComponent<NewGameManager> ();
		
		circleAlphaPositive = false;
		circleAlpha = 1f;

		if (Application.loadedLevel == 8) {
			check_buttons_true();
		}
		level_gameover_bool = false;

		level_clear_bool = false;

		PlayerPrefs.SetInt ("traila_drop", 0);

		speed_check_bool = false;

		PlayerPrefs.SetInt ("reverse_bool", 0);

		PlayerPrefs.SetInt ("speed_check_bool", 0);

		rotate_wheel_bool = false;
		
		levelClearAd = false;
		gameOverAd = false;
		// Scene "Level_4" sets gameOverAd and "Level_3" sets levelClearAd; names outside
		// Level_1..Level_10 leave both false.
		for (int i = 1; i <= 10; i+=1) {
			if (Application.loadedLevelName == "Level_" + i.ToString()) {
				if ((i % 2) == 0) {
					gameOverAd = true;
				} else {
					levelClearAd=true;
				}
			}
		}
		
		
		trafficLightCrossed = false;
		nextLevelUnlocked = false;
		audio.clip = carEngineFX;
		allowSeatBelt = false;
		allowPause = true;
		smoke.emit = false;
		gearValPositive = false;
		moveGear = false;
		rearSmoke.emit = false;
		seatBelt = false;
		carON = true;
		gameplay_manager.level_clear_bool = false;
		// The "Halo" components are looked up by string type name; Behaviour is the common base
		// that exposes enabled.
		haloLight1 = halo1.GetComponent("Halo") as Behaviour;
		haloLight2 = halo2.GetComponent("Halo") as Behaviour;
		
		carON_T.gameObject.SetActive(carON);
		carOFF_T.gameObject.SetActive(!carON);

		marksStyle.fontSize=Screen.width*25/1000;
		timerStyle.fontSize=Screen.width*40/1000;
		speedStyle.fontSize=Screen.width*50/1000;
		pauseStyle.fontSize=Screen.width*50/1000;
		cameraStyle.fontSize=Screen.width*65/1000;
		gamePauseStyle.fontSize=Screen.width*100/1000;
		textStyle.fontSize=Screen.width*35/1000;
		writingStyle.fontSize=Screen.width*35/1000;

		reverse = false;
		marks = 0;
		
		// The gear starts in forward, and the health bar starts full at width fraction 1.
		gearVal = 1;
		WheelBackSpeed = 600;
		// The starting yaw of each front mesh is kept so that steering adds to it instead of
		// replacing it.
		initialWheelSteerAngleFL = FL_Transform.localEulerAngles.y;
		initialWheelSteerAngleFR = FR_Transform.localEulerAngles.y;
		val = 1;
		
		zeroHealth = false;

		truckHealthTexWidth = 1f;
		
		started = false;
		levelClear = false;
		
		positive = false;
		
		truckHealthLerp = false;
		
		Time.timeScale = 1;
		
		truckHealth = 100f;
		
		truckHealthVal = 0;
		
		truckHealthTexColor = new Color(1f,1f,1f,0.5f);
		
		normalColor = new Color(1f,1f,1f,1f);
		
		carSpeed = "000";
		Buttons.SetActive(true);
		
		DisableButtons = false;
		
		rigidbody.centerOfMass = new Vector3 (0, 0.5f, 0);
		
		WheelTouched = false;
		
		// The sizes come from width alone, so the wheel stays square. On a 1280x720 screen the
		// rect is (25.6, 396, 320, 320), which puts SteerWheelCenter at (185.6, 720-396-160) =
		// (185.6, 164).
		SteerWheelRect = new Rect(Screen.width * 0.02f, Screen.height * 0.55f, Screen.width * 0.25f, Screen.width * 0.25f);                       
		SteerWheelRect2 = new Rect(0, Screen.height * 0.53f, Screen.width * 0.29f, Screen.width * 0.29f);
		SteerWheelCenter = new Vector2( SteerWheelRect.x + SteerWheelRect.width * 0.5f, Screen.height - SteerWheelRect.y - SteerWheelRect.height * 0.5f);
		SteerWheelAngle = 0;
		
		playerAudio = transform.FindChild("CarAudio").gameObject;
		
		// Only the exact string "FALSE" silences all audio; a missing key or any other value sets
		// full volume.
		if(PlayerPrefs.GetString("Sound") == "FALSE")
		{
			AudioListener.volume = 0;
		}
		else
		{
			AudioListener.volume = 1;
		}
		
		// The delay is one second less than the start-up clip length; for a 3-second clip,
		// PlayMyAudio runs after 2 seconds.
		Invoke("PlayMyAudio",startUpFX.length-1);
	}
	
	/// <summary>
	/// Runs before Start, so every reference that Start and Update read from the Buttons prefab or
	/// Resources is ready by then. A missing child name makes the lookup fail here.
	/// </summary>
	void Awake()
	{
		// With resume_button at 1, OnGUI unmutes audio and keeps timeScale at 1 until a pause
		// clears it.
		PlayerPrefs.SetInt ("restart_button1", 0);
		PlayerPrefs.SetInt ("resume_button", 1);
		mainCanvas = GameObject.Find("Canvas");
		Buttons = Instantiate (Resources.Load ("Buttons", typeof(GameObject))) as GameObject;
		AccTexture = Buttons.transform.FindChild("Acc").GetComponent<GUITexture>();
		AccTouchedTexture = Buttons.transform.FindChild("AccTouched").GetComponent<GUITexture>();
		BrakeTexture = Buttons.transform.FindChild("Brake").GetComponent<GUITexture>();
		BrakeTouchedTexture = Buttons.transform.FindChild("BrakeTouched").GetComponent<GUITexture>();
		
		PauseT = Buttons.transform.FindChild("Pause").GetComponent<GUITexture>();
		gearT = Buttons.transform.FindChild("Gear").GetComponent<GUITexture>();
		carON_T = Buttons.transform.FindChild("CarON").GetComponent<GUITexture>();
		carOFF_T = Buttons.transform.FindChild("CarOFF").GetComponent<GUITexture>();
		
		GPBG = Resources.Load ("background", typeof(Texture)) as Texture;
		LCBG = Resources.Load ("background", typeof(Texture)) as Texture;
		color_bg = Resources.Load ("color_bg", typeof(Texture)) as Texture;
		circle = Resources.Load ("circlee", typeof(Texture2D)) as Texture2D;
		truckHealthTex = Resources.Load ("redcolor", typeof(Texture2D)) as Texture2D;
		gearHandleTex = Resources.Load ("GearHandleTex", typeof(Texture2D)) as Texture2D;
		
		click = Resources.Load ("Sounds/Click", typeof(AudioClip)) as AudioClip;
		back = Resources.Load ("Sounds/Back", typeof(AudioClip)) as AudioClip;
		carEngineFX = Resources.Load ("Sounds/Engine", typeof(AudioClip)) as AudioClip;
		startUpFX = Resources.Load ("Sounds/EngineStart11", typeof(AudioClip)) as AudioClip;
		marksAddFX = Resources.Load ("Sounds/MarksAdd", typeof(AudioClip)) as AudioClip;
		marksSubFX = Resources.Load ("Sounds/MarksSubtract", typeof(AudioClip)) as AudioClip;
		CarCrash = Resources.Load ("Sounds/truck_crash", typeof(AudioClip)) as AudioClip;
		air_brake = Resources.Load ("Sounds/air_brake", typeof(AudioClip)) as AudioClip;
	}

	
	/// <summary>
	/// Plays through the AudioSource on the "CarAudio" child, which Start finds, so it must not be
	/// called before Start.
	/// </summary>
	public void PlaySound(AudioClip clip)
	{
		playerAudio.audio.PlayOneShot(clip);
	}
	
	/// <summary>
	/// Starts the looping engine clip that Start assigned and releases the started gate.
	/// </summary>
	void PlayMyAudio()
	{
		audio.Play();
		started = true;
	}
	
	void Update()
	{
		// Escape toggles pause; OnGUI then applies it by muting audio and setting timeScale to 0.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			gameplay_manager.pause_bool = !gameplay_manager.pause_bool;
		}

		// The handle eases toward an overshoot target (1.2 or -0.2) so it crosses 1 or 0 in a
		// finite number of frames, then snaps and swaps direction. From 0 the first step gives 0 +
		// 0.06*1.2 = 0.072. The reverse flag changes only when the snap happens.
		if(moveGear)
		{
			if(gearValPositive)
			{
				gearVal = Mathf.Lerp(gearVal, 1.2f, 0.06f);
				
				if(gearVal >= 1f)
				{
					gearVal = 1f;
					gearValPositive = false;
					reverse = false;
					moveGear = false;
				}
				
			}
			else
			{
				gearVal = Mathf.Lerp(gearVal, -0.2f, 0.06f);
				if(gearVal <= 0)
				{
					gearVal = 0;
					gearValPositive = true;
					reverse = true;
					moveGear = false;
				}
			}
		}
			
		if(truckHealthLerp)
		{
			// Each frame closes 1% of the gap to 1.2, and the tint Color(1, v, v, 0.5) moves from
			// red at v = 0 to white at v = 1.
			truckHealthVal = Mathf.Lerp(truckHealthVal, 1.2f, 0.01f);
			
			if(truckHealthVal >= 1)
			{
				truckHealthLerp = false;
				truckHealthVal = 1;
			}

			truckHealthTexColor = new Color(1,truckHealthVal,truckHealthVal,0.5f);
		}
		
		if(CurrentSpeed <= TopSpeed && CurrentSpeed >= -10f && carON)
		{
			rearSmoke.emit = true;
		}
		else if(rearSmoke.emit == true)
		{
			rearSmoke.emit = false;
		}

		// Any end, pause or clear state hides the on-screen buttons each frame.
		if (gameplay_manager.gameover_bool || gameplay_manager.pause_bool || gameplay_manager.level_clear_bool) 
		{
			if (Buttons.activeInHierarchy)
			{
				Buttons.SetActive (false);
			}
		} 

		if(truckHealth < 0f)
		{
			truckHealth = 0;
		}
		
		// The bar closes about a tenth of the gap per frame; at width 1 and health 85, one frame
		// gives 1 + (0.85-1)*0.1 = 0.985.
		truckHealthTexWidth = Mathf.Lerp (truckHealthTexWidth, truckHealth/100,0.099999994f);
		
		// The zeroHealth latch stops a second Invoke; game over is raised five seconds later by
		// CallGameOver.
		if(truckHealth == 0 && zeroHealth==false && gameplay_manager.gameover_bool == false){
			zeroHealth = true;
			if(smoke.emit == false)
			{
				smoke.emit = true;
			}
			Invoke("CallGameOver",5);
	
		}
		
		// These checks read CurrentSpeed from the previous frame, since it is recomputed below.
		// The reverse_bool key is written only when that value is nonzero.
		if(CurrentSpeed < 0)
		{
			PlayerPrefs.SetInt("reverse_bool", 1);
		}
		
		if(CurrentSpeed > 0)
		{
			PlayerPrefs.SetInt("reverse_bool", 0);
		}
		
		if(CurrentSpeed < 0)
		{
			CurrentSpeed = -CurrentSpeed;
		}
		
		if(CurrentSpeed == 0){
			PlayerPrefs.SetInt("speed_check_bool", 0);
			speed_check_bool = false;
		}else{
			PlayerPrefs.SetInt("speed_check_bool", 1);
			speed_check_bool = true;
		}
		
		// Front-left radius and rpm, e.g. radius 0.5 at 300 rpm: 6*0.5*300*60/1000 = 54.
		CurrentSpeed = 6 * FL.radius * FL.rpm*60/1000; // km/h
		CurrentSpeed = Mathf.Round(CurrentSpeed);
		
		// Padded to three digits without a sign, so 54 and -54 both show "054".
		carSpeed = Mathf.Abs(CurrentSpeed).ToString("000");
		
		// Engine pitch is 0.75 at rest and 1.25 at half of TopSpeed.
		audio.pitch = Mathf.Abs(CurrentSpeed/TopSpeed) + 0.75f;
		
		// For example, a wheel turned to 200 degrees steers the front colliders by 10 degrees.
		steerAngle = SteerWheelAngle/20;

		// Desktop controls: mouse on the on-screen buttons, plus the W key for throttle.
		if (Application.platform != RuntimePlatform.Android) {

			if (Input.GetMouseButton (0) && gearT.HitTest (Input.mousePosition) && DisableButtons == false) {
				// A gear change starts only when the handle is at rest at one end.
				if (gearVal == 1 || gearVal == 0) {
					moveGear = true;
				}
			}
			
			// Set while throttle is applied this frame so that the release branch below cannot
			// undo it.
			bool accelerating = false;
			if ((Input.GetMouseButton (0) && (AccTexture.HitTest (Input.mousePosition) || AccTouchedTexture.HitTest (Input.mousePosition))) || Input.GetKey(KeyCode.W)) {
				if (DisableButtons == false && carON) {
					accelerating = true;
					brake_bool = true;
					if(AccTexture.gameObject.activeInHierarchy == true)
					{
						AccTexture.gameObject.SetActive(false);
						AccTouchedTexture.gameObject.SetActive(true);
					}

					
					// Forward drive works only at or below TopSpeed. Reverse applies a fixed -300
					// scaled by the physics step; other cases cut the motor.
					if (CurrentSpeed <= TopSpeed && reverse == false) {
						FL.motorTorque = torque_value * Time.fixedDeltaTime;
						FR.motorTorque = torque_value * Time.fixedDeltaTime;
						RL.motorTorque = torque_value * Time.fixedDeltaTime;
						RR.motorTorque = torque_value * Time.fixedDeltaTime;
						
						FL.brakeTorque = 0;
						FR.brakeTorque = 0;
						RL.brakeTorque = 0;
						RR.brakeTorque = 0;	
					} else if (CurrentSpeed >= ReverseTopSpeed && reverse == true) {
						FL.motorTorque = -300 * Time.fixedDeltaTime;
						FR.motorTorque = -300 * Time.fixedDeltaTime;
						RL.motorTorque = -300 * Time.fixedDeltaTime;
						RR.motorTorque = -300 * Time.fixedDeltaTime;
						
						FL.brakeTorque = 0;
						FR.brakeTorque = 0;
						RL.brakeTorque = 0;
						RR.brakeTorque = 0;
					} else {
						FL.motorTorque = 0;
						FR.motorTorque = 0;
						RL.motorTorque = 0;
						RR.motorTorque = 0;
					}
					// If the measured speed has the opposite sign to the selected gear, brake
					// torque 50 overrides the zero set just above.
					if (CurrentSpeed < 0 && reverse == false) {
						FL.brakeTorque = 50;
						FR.brakeTorque = 50;
						RL.brakeTorque = 50;
						RR.brakeTorque = 50;
					} else if (CurrentSpeed > 0 && reverse == true) {
						FL.brakeTorque = 50;
						FR.brakeTorque = 50;
						RL.brakeTorque = 50;
						RR.brakeTorque = 50;
					}

				}
			}
			// Releasing over the accelerator cuts the motor and leaves a light brake of 2.5.
			if (!accelerating && Input.GetMouseButtonUp (0)) {
				if ((AccTexture.HitTest (Input.mousePosition) || AccTouchedTexture.HitTest (Input.mousePosition))) {
					
					if(AccTouchedTexture.gameObject.activeInHierarchy == true)
					{
						AccTouchedTexture.gameObject.SetActive(false);
						AccTexture.gameObject.SetActive(true);
					}
					FL.motorTorque = 0;
					FR.motorTorque = 0;
					RL.motorTorque = 0;
					RR.motorTorque = 0;
					
					FL.brakeTorque = 2.5f;
					FR.brakeTorque = 2.5f;
					RL.brakeTorque = 2.5f;
					RR.brakeTorque = 2.5f;
				}
			}
			
			bool braking = false;
			if (Input.GetMouseButton (0)) {
				if ((BrakeTexture.HitTest (Input.mousePosition) || BrakeTouchedTexture.HitTest (Input.mousePosition))) 
				{
					if(carON)
					{
						braking = true;
						if(BrakeTexture.gameObject.activeInHierarchy == true)
						{
							BrakeTexture.gameObject.SetActive(false);
							BrakeTouchedTexture.gameObject.SetActive(true);
						}
						// Brake torque 30 also replaces any throttle brake value set earlier in
						// the same frame.
						FL.brakeTorque = 30.0f;
						FR.brakeTorque = 30.0f;
						RL.brakeTorque = 30.0f;
						RR.brakeTorque = 30.0f;

						if(brake_bool)
						{
							audio.PlayOneShot(air_brake);
							brake_bool=false;
						}

						halo1.SetActive(true);
						halo2.SetActive(true);
					}
				}
			}
			if (!braking && Input.GetMouseButtonUp (0)) {
				if ((BrakeTexture.HitTest (Input.mousePosition) || BrakeTouchedTexture.HitTest (Input.mousePosition))) {
					
					if(BrakeTouchedTexture.gameObject.activeInHierarchy == true)
					{
						BrakeTouchedTexture.gameObject.SetActive(false);
						BrakeTexture.gameObject.SetActive(true);
					}
					FL.brakeTorque = 0;
					FR.brakeTorque = 0;
					RL.brakeTorque = 0;
					RR.brakeTorque = 0;
					
					halo1.SetActive(false);
					halo2.SetActive(false);
				}
			}
			
			// On desktop, pausing happens on mouse release over the pause button.
			if (Input.GetMouseButtonUp (0) && PauseT.HitTest (Input.mousePosition)) {
				gameplay_manager.pause_bool = true;

			}
			
		}
		
		// Steering reaches the colliders on every platform, including when input is gated off
		// below.
		FL.steerAngle = steerAngle;
		FR.steerAngle = steerAngle;

		// Spin per frame is rpm/60*360*deltaTime degrees; 300 rpm at a deltaTime of 0.02 gives 36
		// degrees. The sign differs per mesh.
		FR_Transform.Rotate (0, 0, -FR.rpm/60 * 360 * Time.deltaTime);
		FL_Transform.Rotate (0, 0, FL.rpm/60 * 360 * Time.deltaTime);
		RR_Transform.Rotate (0, 0, RR.rpm/60 * 360 * Time.deltaTime);
		RL_Transform.Rotate (0, 0, -RL.rpm/60 * 360 * Time.deltaTime);

		// Mesh yaw is the saved initial yaw plus 1.75 times the collider angle; steerAngle 10 adds
		// 17.5 degrees.
		FR_Transform.localEulerAngles = new Vector3 (FR_Transform.localEulerAngles.x, initialWheelSteerAngleFR+steerAngle*1.75f,
				                                FR_Transform.localEulerAngles.z);
		FL_Transform.localEulerAngles = new Vector3 (FL_Transform.localEulerAngles.x, initialWheelSteerAngleFL+steerAngle*1.75f,
				                                FL_Transform.localEulerAngles.z);

		// The bands use the front-left mesh yaw. A yaw of exactly 260 or 280 writes no key, so the
		// previous side values stay.
		if(FL_Transform.localEulerAngles.y > 280){
			PlayerPrefs.SetInt("right_side",1);
			PlayerPrefs.SetInt("left_side",0);
			PlayerPrefs.SetInt("centre_side",0);
		} else if(FL_Transform.localEulerAngles.y<280 && FL_Transform.localEulerAngles.y>260){
			PlayerPrefs.SetInt("right_side",0);
			PlayerPrefs.SetInt("left_side",0);
			PlayerPrefs.SetInt("centre_side",1);
		}else if(FL_Transform.localEulerAngles.y<260)
		{
			PlayerPrefs.SetInt("right_side",0);
			PlayerPrefs.SetInt("left_side",1);
			PlayerPrefs.SetInt("centre_side",0);
		}
		
		if(Application.platform == RuntimePlatform.Android)
		{
			// On Android, lifting every finger cuts the motor, sets brake 1 and turns off the
			// brake lights.
			if(Input.touchCount==0){
				FL.motorTorque = 0;
				FR.motorTorque = 0;
				RL.motorTorque = 0;
				RR.motorTorque = 0;
				
				FL.brakeTorque = 1;
				FR.brakeTorque = 1;
				RL.brakeTorque = 1;
				RR.brakeTorque = 1;	
							
				halo1.SetActive(false);
				halo2.SetActive(false);
			}
		}
		else
		{
			// On desktop, exceeding TopSpeed in forward gear applies brake 20 every frame.
			if(CurrentSpeed > TopSpeed && reverse==false)
			{
				FL.brakeTorque = 20;
				FR.brakeTorque = 20;
				RL.brakeTorque = 20;
				RR.brakeTorque = 20;
			}
		}
		
		
		
		// Touch and steering input run only while health remains, no end, clear or pause state is
		// set, and the engine audio has started.
		if(zeroHealth == false && gameplay_manager.gameover_bool == false && gameplay_manager.level_clear_bool==false && gameplay_manager.pause_bool==false && CanControlScript.started==true)
		{
			
			// Throttle and brake act only while a touch is in the Stationary phase, so a finger
			// that moves during a frame skips that frame's torque.
			foreach (Touch touch in Input.touches) {
				// A new touch on the pause button pauses the game, plays a click and records
				// "Pause" as 1 in PlayerPrefs.
				if (touch.phase == TouchPhase.Began && PauseT.HitTest (touch.position) && gameplay_manager.gameover_bool == false && gameplay_manager.level_clear_bool==false && allowPause) {
					gameplay_manager.pause_bool = true;
					audio.PlayOneShot (click);
					PlayerPrefs.SetInt ("Pause", 1);
				}
			
				if (touch.phase == TouchPhase.Began && gearT.HitTest (touch.position) && DisableButtons == false) {
					if (gearVal == 1 || gearVal == 0) {
						moveGear = true;
					}
				}
			
				if (touch.phase == TouchPhase.Stationary) {
					if ((AccTexture.HitTest (touch.position) || AccTouchedTexture.HitTest (touch.position))) {
						if (DisableButtons == false && carON) {
							brake_bool = true;
							if(AccTexture.gameObject.activeInHierarchy == true)
							{
								AccTexture.gameObject.SetActive(false);
								AccTouchedTexture.gameObject.SetActive(true);
							}

							// The touch path adds cases the mouse path lacks: brake 5 above
							// TopSpeed, brake 10 at or below ReverseTopSpeed in reverse, and a
							// reverse motor of -200.
							if (CurrentSpeed <= TopSpeed && reverse == false) {
								FL.motorTorque = torque_value * Time.fixedDeltaTime;
								FR.motorTorque = torque_value * Time.fixedDeltaTime;
								RL.motorTorque = torque_value * Time.fixedDeltaTime;
								RR.motorTorque = torque_value * Time.fixedDeltaTime;
								
								FL.brakeTorque = 0;
								FR.brakeTorque = 0;
								RL.brakeTorque = 0;
								RR.brakeTorque = 0;
								
							} else if (CurrentSpeed > TopSpeed && reverse == false) {
								FL.brakeTorque = 5;
								FR.brakeTorque = 5;
								RL.brakeTorque = 5;
								RR.brakeTorque = 5;
								
							} else if (CurrentSpeed >= ReverseTopSpeed && reverse == true) {
								FL.motorTorque = -200 * Time.fixedDeltaTime;
								FR.motorTorque = -200 * Time.fixedDeltaTime;
								RL.motorTorque = -200 * Time.fixedDeltaTime;
								RR.motorTorque = -200 * Time.fixedDeltaTime;
								
								FL.brakeTorque = 0;
								FR.brakeTorque = 0;
								RL.brakeTorque = 0;
								RR.brakeTorque = 0;
								
							} else if (CurrentSpeed <= ReverseTopSpeed && reverse == true) {
								
								FL.brakeTorque = 10;
								FR.brakeTorque = 10;
								RL.brakeTorque = 10;
								RR.brakeTorque = 10;
								
							}else {
								FL.motorTorque = 0;
								FR.motorTorque = 0;
								RL.motorTorque = 0;
								RR.motorTorque = 0;
								
							}
							
							if (CurrentSpeed < 0 && reverse == false) {
								FL.brakeTorque = 50;
								FR.brakeTorque = 50;
								RL.brakeTorque = 50;
								RR.brakeTorque = 50;
								
							} else if (CurrentSpeed > 0 && reverse == true) {
								FL.brakeTorque = 50;
								FR.brakeTorque = 50;
								RL.brakeTorque = 50;
								RR.brakeTorque = 50;
								
							}
							
							brake_bool = true;
						}
					}
				}
			
				// Lifting a finger over the accelerator cuts the motor and leaves brake 2.5,
				// matching the mouse release.
				if (touch.phase == TouchPhase.Ended) {
					if ((AccTexture.HitTest (touch.position) || AccTouchedTexture.HitTest (touch.position))) {
						
						if(AccTouchedTexture.gameObject.activeInHierarchy == true)
						{
							AccTouchedTexture.gameObject.SetActive(false);
							AccTexture.gameObject.SetActive(true);
						}
						FL.motorTorque = 0;
						FR.motorTorque = 0;
						RL.motorTorque = 0;
						RR.motorTorque = 0;
						
						FL.brakeTorque = 2.5f;
						FR.brakeTorque = 2.5f;
						RL.brakeTorque = 2.5f;
						RR.brakeTorque = 2.5f;
					}
				}
			
				if (touch.phase == TouchPhase.Stationary) {
					if ((BrakeTexture.HitTest (touch.position) || BrakeTouchedTexture.HitTest (touch.position))) 
					{
						if(carON)
						{
							if(BrakeTexture.gameObject.activeInHierarchy == true)
							{
								BrakeTexture.gameObject.SetActive(false);
								BrakeTouchedTexture.gameObject.SetActive(true);
							}
							// Touch braking uses torque 10, a third of the mouse value.
							FL.brakeTorque = 10;
							FR.brakeTorque = 10;
							RL.brakeTorque = 10;
							RR.brakeTorque = 10;

							if(brake_bool)
							{
								audio.PlayOneShot(air_brake);
								brake_bool=false;
							}
							halo1.SetActive(true);
							halo2.SetActive(true);

						}
					}
				} else if (touch.phase == TouchPhase.Ended) {
					if ((BrakeTexture.HitTest (touch.position) || BrakeTouchedTexture.HitTest (touch.position))) {
						
						if(BrakeTouchedTexture.gameObject.activeInHierarchy == true)
						{
							BrakeTouchedTexture.gameObject.SetActive(false);
							BrakeTexture.gameObject.SetActive(true);
						}
						FL.brakeTorque = 0;
						FR.brakeTorque = 0;
						RL.brakeTorque = 0;
						RR.brakeTorque = 0;						
						
						halo1.SetActive(false);
						halo2.SetActive(false);
					}
				}
			}
			
			// While held, the wheel follows only the finger recorded in touchId; that finger
			// ending or being cancelled releases it.
			if (WheelTouched) {
				foreach (Touch touch in Input.touches) {
					if (touch.fingerId == touchId) {
						touchPos = touch.position;
						if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) {
							WheelTouched = false;
						}
					}
				}
				
				
				if (Application.platform != RuntimePlatform.Android) {
					if (Input.GetMouseButton (0)) {
						// The mouse y is flipped into GUI coordinates for the hit test, but
						// touchPos keeps the unflipped screen position to match SteerWheelCenter.
						if (SteerWheelRect2.Contains (new Vector3 (Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0))) {
							touchPos = Input.mousePosition;
						}
					}
					
					if (Input.GetMouseButtonUp (0)) {
						WheelTouched = false;
					}
				}
				
				// Vector2.Angle gives an unsigned 0 to 180 degrees from up, so the side of the
				// center picks the sign. Moving from 30 to 45 on the right adds 15; the same
				// change on the left subtracts 15. Points within 20 pixels of the center are
				// ignored, because the angle jumps there.
				float SteerWheelAngleTemp = Vector2.Angle (Vector2.up, touchPos - SteerWheelCenter);
				if (Vector2.Distance(touchPos,SteerWheelCenter) > 20)
				{
					if (touchPos.x > SteerWheelCenter.x) 
					{
						SteerWheelAngle = SteerWheelAngle + (SteerWheelAngleTemp - SteerWheelTempAngle);
					} else {
						SteerWheelAngle = SteerWheelAngle - (SteerWheelAngleTemp - SteerWheelTempAngle);
					}
				}
				if (SteerWheelAngle > SteerMaxAngle) {
					SteerWheelAngle = SteerMaxAngle;
				} else if (SteerWheelAngle < -SteerMaxAngle) {
					SteerWheelAngle = -SteerMaxAngle;
				}
				
				// Stored so the next frame adds only its own change.
				SteerWheelTempAngle = SteerWheelAngleTemp;
			} else 
			{
				// A touch that starts or moves inside the hit area grabs the wheel. The
				// previous-angle baseline is taken at grab time so the wheel does not jump.
				foreach (Touch touch in Input.touches) {
					if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Moved) {
						if (SteerWheelRect2.Contains (new Vector2 (touch.position.x, Screen.height - touch.position.y))) {
							WheelTouched = true;
							SteerWheelTempAngle = Vector2.Angle (Vector2.up, touch.position - SteerWheelCenter);
							touchId = touch.fingerId;
						}
					}
				}
				
				if (Application.platform != RuntimePlatform.Android) {
					if (Input.GetMouseButtonDown (0)) {
						if (SteerWheelRect2.Contains (new Vector3 (Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0))) {
							rotate_wheel_bool = true;
							WheelTouched = true;
							Vector2 inputTemp = Input.mousePosition;
							SteerWheelTempAngle = Vector2.Angle (Vector2.up, inputTemp - SteerWheelCenter);
						}
					}
				}
				
				// When released, the wheel returns toward zero by WheelBackSpeed*deltaTime, e.g.
				// 600*0.02 = 12 degrees per frame. It snaps to 0 once less than that remains.
				if (!Mathf.Approximately (0, SteerWheelAngle)) {
					float move = WheelBackSpeed * Time.deltaTime;
					
					if (Mathf.Abs (move) > Mathf.Abs (SteerWheelAngle)) {
						SteerWheelAngle = 0;
					} else {
						if (SteerWheelAngle > 0) {
							SteerWheelAngle -= move;
						} else {
							SteerWheelAngle += move;
						}
					}
				}
			}
		
		}
		
	}
	
	
	void CallGameOver()
	{
		gameplay_manager.gameover_bool = true;
	}
	
	/// <summary>
	/// Objects tagged "IgnoreCollision" never hurt. When the "loadlevel" key is 1, an object named
	/// "CityTerrain" is also skipped. Each hit removes 15, so health goes 100, 85 and so on to 10
	/// after six hits, and the seventh clamps it to 0.
	/// </summary>
	void OnCollisionEnter(Collision collision)
	{
		if(collision.gameObject.tag != "IgnoreCollision")
		{
			
			if(PlayerPrefs.GetInt("loadlevel") == 1 && collision.gameObject.name != "CityTerrain"){
				
				print("Name of "+collision.gameObject.name);
				audio.PlayOneShot(CarCrash);
				truckHealth-=15;
				truckHealthLerp = true;
				truckHealthVal = 0;
				if(truckHealth < 0f)
				{
					truckHealth = 0;
				}
			
				// The crash clip plays on this object's AudioSource and again through the CarAudio
				// child.
				PlaySound(CarCrash);
			}else if(PlayerPrefs.GetInt("loadlevel") != 1){
				print(collision.gameObject.tag);
				print("Name of "+collision.gameObject.name);
				audio.PlayOneShot(CarCrash);
				truckHealth-=15;
				truckHealthLerp = true;
				truckHealthVal = 0;
				if(truckHealth < 0f)
				{
					truckHealth = 0;
				}
			
				PlaySound(CarCrash);
			}
		}	
	}
	
	
	/// <summary>
	/// Unity can call this several times per frame, so the state changes below repeat on each call.
	/// </summary>
	void OnGUI()
	{
		if (PlayerPrefs.GetInt ("resume_button") == 1) {
			audio.mute=false;
			Time.timeScale=1;
		}

		// The prompt shows while the engine is off and no other screen is active. Its alpha pulses
		// between 0 and 1 using the same overshoot easing as the gear handle.
		if (PlayerPrefs.GetInt ("restart_button1") != 1 && carON == false && gameplay_manager.gameover_bool == false && gameplay_manager.level_clear_bool==false && gameplay_manager.pause_bool==false && gameplay_manager.mission_objective == false) {
			if (circleAlphaPositive) {
				circleAlpha = Mathf.Lerp (circleAlpha, 1.2f, 0.02f);
				
				if (circleAlpha >= 1f) {
					circleAlphaPositive = false;
				}
				
			} else {
				circleAlpha = Mathf.Lerp (circleAlpha, -0.2f, 0.02f);
				if (circleAlpha <= 0) {
					circleAlphaPositive = true;
				}
			}
			
			GUI.color = new Color (1, 1, 1, circleAlpha);
			GUI.DrawTexture (new Rect (Screen.width * 0.55f, Screen.height * 0.8f,
				                Screen.width * 0.15f, Screen.height * 0.2f), circle);
			
			GUI.Label (new Rect (Screen.width * 0.6f, Screen.height * 0.2f, Screen.width * 0.3f, Screen.height * 0.3f),
				"Start Your Truck", textStyle);
		}

				// The bar spans at most 37% of screen width; at 1280 pixels and a fraction of 0.5
				// it is 236.8 pixels wide. The handle's top sits at 0.45h - 0.075h*gearVal, which
				// on a 720-pixel screen is 270 in forward and 324 in reverse.
				if(PlayerPrefs.GetInt("restart_button1") != 1 && started && gameplay_manager.gameover_bool == false && gameplay_manager.level_clear_bool==false && gameplay_manager.pause_bool==false)
				{
					GUI.color = truckHealthTexColor;
					GUI.DrawTexture (new Rect (Screen.width * 0.32f, Screen.height * 0.0175f,
						Screen.width * 0.37f * truckHealthTexWidth, Screen.height * 0.038f), truckHealthTex);
					
					GUI.color = normalColor;
					
					GUI.DrawTexture (new Rect (
						Screen.width * 0.907f, Screen.height * 0.45f - Screen.height * 0.075f * gearVal,
						Screen.width * 0.0375f, Screen.height * 0.075f), gearHandleTex);
				}


		GUI.depth = -2;
		
		GUI.skin = skin;
		
		// Pausing clears resume_button so the first block of this method stops restoring
		// timeScale. Otherwise, outside end states, the buttons are shown again unless
		// restart_button1 is 1.
		if (gameplay_manager.pause_bool) {
			PlayerPrefs.SetInt ("resume_button",0);
			audio.mute=true;
			Time.timeScale=0;
		}
		else if(gameplay_manager.gameover_bool==false && gameplay_manager.level_clear_bool==false){
			gameplay_manager.pause_bool = false;
			if(PlayerPrefs.GetInt("restart_button1") != 1)
			{
				Buttons.SetActive(true);
			}
		}
		
		// Game over freezes time and mutes audio, and keeps the buttons hidden.
		if (gameplay_manager.gameover_bool) {
			audio.mute=true;
			Time.timeScale = 0;
			
			if(Buttons.activeInHierarchy)
			{
				Buttons.SetActive(false);
			}
			
		}
		
		if(gameplay_manager.level_clear_bool){
			audio.mute=true;
		}
		
		if(PlayerPrefs.GetInt("restart_button1") != 1 && gameplay_manager.gameover_bool == false && gameplay_manager.pause_bool==false && gameplay_manager.level_clear_bool==false && CanControlScript.started==true)
		{
			
			// The GUI matrix is saved and restored around the rotation so that only the steering
			// wheel is drawn turned.
			Matrix4x4 temp = GUI.matrix;


			GUIUtility.RotateAroundPivot(SteerWheelAngle,SteerWheelRect.center + steeringWheelPivotPos);
			GUI.DrawTexture(SteerWheelRect,steeringWheelTexture);
			GUI.matrix=temp;
			
		}
}

    /// <summary>
    /// Setting the manager's flag is enough for Update to hide the buttons and for OnGUI to mute
    /// audio and stop drawing the HUD.
    /// </summary>
    public void level_complete()
	{
		levelClear = true;
		gameplay_manager.level_clear_bool = true;
	}
}
