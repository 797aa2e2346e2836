/*
 * Runs one level of the game. Start reads the saved level number and difficulty from PlayerPrefs,
 * spawns that level's prefab, sets the countdown and opens the mission objective panel with time
 * frozen. Update counts the timer down and switches to game over when time runs out before the
 * level is cleared. OnGUI draws whichever panels the static state flags select, turns button
 * presses or keys into PlayerPrefs flags and scene loads, and records cleared levels per
 * difficulty. Time.timeScale is the shared freeze switch: panels set it to 0 and leaving them sets
 * it back to 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class gameplay_manager : MonoBehaviour {

	/// <summary>
	/// One prefab per level. Start instantiates only the one matching the saved "loadlevel" value,
	/// from 1 to 12, and overwrites the field with the spawned copy.
	/// </summary>
	public GameObject level1_prefab;
	public GameObject level2_prefab;
	public GameObject level3_prefab;
	public GameObject level4_prefab;
	public GameObject level5_prefab;
	public GameObject level6_prefab;
	public GameObject level7_prefab;
	public GameObject level8_prefab;
	public GameObject level9_prefab;
	public GameObject level10_prefab;
	public GameObject level11_prefab;
	public GameObject level12_prefab;


	/// <summary>
	/// These are public static, so other components can reach these states through the class name.
	/// Static fields also outlive a scene reload, which is why Start clears them again.
	/// </summary>
	public static bool pause_bool;
	public static bool gameover_bool;
	public static bool level_clear_bool;
	private Texture main_bg;
	private Texture bg_color;
	public GUISkin gameplay_skin;

	/// <summary>
	/// One-shot guards. OnGUI runs several times per frame, so without them a panel's PlayerPrefs
	/// writes would repeat on every call while the panel stays open.
	/// </summary>
	private bool level_clear_ads ;
	private bool gameover_ads ;
	private bool pause_ads ;


	private string levelTime;
	private int mins;
	private int secs;
	private int frac;
	/// <summary>
	/// Seconds left on the level countdown. Start sets 600 in amateur mode and 300 in pro mode, so
	/// the label starts at "10:00" or "05:00".
	/// </summary>
	public float GoalTimer;
	public GUIStyle timerStyle;
	public GUIStyle objective_style;
	public GUIStyle control_style;
	private Texture semi_transparent;
	private Texture Bullets_texture;
	/// <summary>
	/// While this is true, OnGUI shows the objective panel and holds Time.timeScale at 0. Start
	/// raises it for every level from 1 to 12.
	/// </summary>
	public static bool mission_objective;
	/// <summary>
	/// Keeps the Next action from running twice. The N key stays down across several OnGUI calls,
	/// and each extra pass would add one more to "loadlevel".
	/// </summary>
	private bool check_once_bool;
	private Texture control_text;
	private Texture line_text;
	/// <summary>
	/// While this is true, the controls help screen is drawn. Dismissing it hands over to the
	/// mission objective panel.
	/// </summary>
	public static bool control_bool;
	private AsyncOperation loading_time;
	private Texture black_bg;
	private bool loading_bool;
	private AsyncOperation asyn;
	public GUIStyle loading_style;
	float loading_cent;
	public Texture loading;
	public Texture loading_bg;
	public Texture loading_bar;
	/// <summary>
	/// Objective images, loaded by name from Resources in Start. The `as Texture2D` cast leaves a
	/// field null when no asset of that name exists.
	/// </summary>
	Texture obj_1;
	Texture obj_2;
	Texture obj_3;
	Texture obj_4;
	Texture obj_5;
	Texture obj_6;
	Texture obj_7;
	Texture obj_8;
	Texture obj_9;
	Texture obj_10;
	Texture obj_11;
	Texture obj_12;
	Texture obj_comp;

public	bool pause_Ad;
public	bool game_end;
public	bool level_clear;


	/// <summary>
	/// Prefix of the per-difficulty progress key. It is "amateur" when the saved "Mode" is 0 and
	/// "pro" for any other value.
	/// </summary>
	private string mode;

	void Start()
	{
		// The three flags start at 0 in each scene. Each panel sets its own flag to 1 the first
		// time it opens.
		PlayerPrefs.SetInt("adss_gameover",0);
		PlayerPrefs.SetInt("adss_pause",0);
		PlayerPrefs.SetInt("adss_clear",0);
		if (PlayerPrefs.GetInt("Mode") == 0) {
			mode = "amateur";
		} else {
			mode = "pro";
		}
		PlayerPrefs.SetInt("wood_counter",0);
		loading_cent = 0;
// The font size comes from the screen width using integer arithmetic. For example, a width of 1280
// gives 1280*75/1000 = 96.
loading_style.fontSize=Screen.width*75/1000;
		loading_bool = false;
		check_once_bool = false;
		// Each branch picks the countdown and spawns its level. A "loadlevel" outside 1 to 12
		// spawns nothing and leaves GoalTimer at its inspector value.
		if (PlayerPrefs.GetInt ("loadlevel") == 1)
		{
			if(PlayerPrefs.GetInt("Mode")==0)
			{
				GoalTimer = 600;
			}
			else
			{
				GoalTimer = 300;
			}
			mission_objective=true;
			Time.timeScale=0;
			// The field is overwritten with the clone. SetActive(true) makes the clone run even if
			// the prefab asset was saved inactive.
			level1_prefab = Instantiate (level1_prefab) as GameObject;
			level1_prefab.SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("loadlevel") == 2) 
		{
			if(PlayerPrefs.GetInt("Mode")==0)
			{
				GoalTimer = 600;
			}
			else
			{
				GoalTimer = 300;
			}
			level2_prefab = Instantiate (level2_prefab) as GameObject;
			level2_prefab.SetActive (true);
			mission_objective=true;
		}
		else if (PlayerPrefs.GetInt ("loadlevel") == 3) 
		{
			level3_prefab = Instantiate (level3_prefab) as GameObject;
			level3_prefab.SetActive (true);
			if(PlayerPrefs.GetInt("Mode")==0)
			{
				GoalTimer = 600;
			}
			else
			{
				GoalTimer = 300;
			}
			mission_objective=true;
		}
		else if (PlayerPrefs.GetInt ("loadlevel") == 4) 
		{
			mission_objective=true;
			if(PlayerPrefs.GetInt("Mode")==0)
			{
				GoalTimer = 600;
			}
			else
			{
				GoalTimer = 300;
			}
			level4_prefab = Instantiate (level4_prefab) as GameObject;
			level4_prefab.SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("loadlevel") == 5) 
		{
			if(PlayerPrefs.GetInt("Mode")==0)
			{
				GoalTimer = 600;
			}
			else
			{
				GoalTimer = 300;
			}
			mission_objective=true;
			level5_prefab = Instantiate (level5_prefab) as GameObject;
			level5_prefab.SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("loadlevel") == 6) 
		{
			if(PlayerPrefs.GetInt("Mode")==0)
			{
				GoalTimer = 600;
			}
			else
			{
				GoalTimer = 300;
			}
			mission_objective=true;
			level6_prefab = Instantiate (level6_prefab) as GameObject;
			level6_prefab.SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("loadlevel") == 7) 
		{
			if(PlayerPrefs.GetInt("Mode")==0)
			{
				GoalTimer = 600;
			}
			else
			{
				GoalTimer = 300;
			}
			mission_objective=true;
			level7_prefab = Instantiate (level7_prefab) as GameObject;
			level7_prefab.SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("loadlevel") == 8) 
		{
			if(PlayerPrefs.GetInt("Mode")==0)
			{
				GoalTimer = 600;
			}
			else
			{
				GoalTimer = 300;
			}
			mission_objective=true;
			level8_prefab = Instantiate (level8_prefab) as GameObject;
			level8_prefab.SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("loadlevel") == 9) 
		{
			if(PlayerPrefs.GetInt("Mode")==0)
			{
				GoalTimer = 600;
			}
			else
			{
				GoalTimer = 300;
			}
			mission_objective=true;
			level9_prefab = Instantiate (level9_prefab) as GameObject;
			level9_prefab.SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("loadlevel") == 10) 
		{
			level10_prefab = Instantiate (level10_prefab) as GameObject;
			if(PlayerPrefs.GetInt("Mode")==0)
			{
				GoalTimer = 600;
			}
			else
			{
				GoalTimer = 300;
			}
			mission_objective=true;
			level10_prefab.SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("loadlevel") == 11) 
		{
			// Levels 11 and 12 get 300000 seconds, which is over 83 hours, so their countdown does
			// not realistically run out. OnGUI also hides their timer label.
			GoalTimer = 300000;
			mission_objective=true;
			level11_prefab = Instantiate (level11_prefab) as GameObject;
			level11_prefab.SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("loadlevel") == 12) 
		{
			GoalTimer = 300000;
			mission_objective=true;
			Time.timeScale=0;
			level12_prefab = Instantiate (level12_prefab) as GameObject;
			level12_prefab.SetActive (true);
		}
		print (" load level == "+PlayerPrefs.GetInt ("loadlevel"));
		// The button flags in PlayerPrefs start cleared. "resume_button" stays at 1 until a pause
		// sets it to 0.
		PlayerPrefs.SetInt ("pause_button", 0);
		PlayerPrefs.SetInt ("resume_button", 1);
		PlayerPrefs.SetInt ("next_button", 0);
		PlayerPrefs.SetInt ("menu_button", 0);
		PlayerPrefs.SetInt ("restart_button", 0);
		PlayerPrefs.SetInt ("restart_button1", 0);
		// Panel textures are also loaded from Resources by name. A missing asset gives null here
		// rather than an error.
		main_bg = Resources.Load ("BG", typeof(Texture2D))as Texture2D;
		bg_color = Resources.Load ("objective", typeof(Texture2D))as Texture2D;
		semi_transparent = Resources.Load ("semi transparent", typeof(Texture2D))as Texture2D;
		Bullets_texture = Resources.Load ("bullet", typeof(Texture2D))as Texture2D;
		control_text = Resources.Load ("control display", typeof(Texture2D))as Texture2D;
		line_text = Resources.Load ("line", typeof(Texture2D))as Texture2D;
		black_bg = Resources.Load ("Black", typeof(Texture2D))as Texture2D;
		// These sizes use the same width-based integer sizing. At a width of 1280, the timer gets
		// 32000/600 = 53, the objectives 32 and the controls 51.
		timerStyle.fontSize = Screen.width * 25 / 600;
		objective_style.fontSize = Screen.width*20 / 800;
		control_style.fontSize = Screen.width*20 / 500;
		// Restart and Next both reload a scene, and static flags survive that reload. They must be
		// cleared here, or the reloaded level would open on the old panel.
		pause_bool = false;
		gameover_bool = false;
		level_clear_bool = false;
		level_clear_ads = false;
		gameover_ads = false;
		pause_ads = false;
		// Whichever branch ran, the level starts frozen. Only closing the objective panel sets the
		// time scale back to 1.
		Time.timeScale = 0;

		obj_1 = Resources.Load ("obj1", typeof(Texture2D))as Texture2D;
		obj_2 = Resources.Load ("obj2", typeof(Texture2D))as Texture2D;
		obj_3 = Resources.Load ("obj3", typeof(Texture2D))as Texture2D;
		obj_4 = Resources.Load ("obj4", typeof(Texture2D))as Texture2D;
		obj_5 = Resources.Load ("obj5", typeof(Texture2D))as Texture2D;
		obj_6 = Resources.Load ("obj6", typeof(Texture2D))as Texture2D;
		obj_7 = Resources.Load ("obj7", typeof(Texture2D))as Texture2D;
		obj_8 = Resources.Load ("obj8", typeof(Texture2D))as Texture2D;
		obj_9 = Resources.Load ("obj9", typeof(Texture2D))as Texture2D;
		obj_10 = Resources.Load ("obj10", typeof(Texture2D))as Texture2D;
		obj_11 = Resources.Load ("obj11", typeof(Texture2D))as Texture2D;
		obj_12 = Resources.Load ("obj12", typeof(Texture2D))as Texture2D;
		obj_comp = Resources.Load ("obj comp", typeof(Texture2D))as Texture2D;


	}
	void Update()
	{
		
		
		// While Time.timeScale is 0, Time.deltaTime is also 0, so the countdown stands still
		// whenever a freezing panel is up.
		if (level_clear_bool == false)
		{
			GoalTimer -= Time.deltaTime;
		}
		// For example, 125.7 seconds gives mins 2 and secs 5, shown as "02:05" because both are
		// padded to two digits.
		mins = (int)(GoalTimer / 60.0f);
		secs = (int)(GoalTimer % 60.0f);
		levelTime = string.Format("{0:00}:{1:00}", mins,secs);
		// The extra checks make this fire once. Setting gameover_bool blocks further passes, and
		// the zero time scale freezes the timer where it dropped.
		if (GoalTimer <= 0 && level_clear_bool == false && gameover_bool==false) 
		{

		Time.timeScale=0;

			gameover_bool = true;
		}


	}
	void OnGUI()
	{
		// The controls screen is drawn first, so the objective panel is painted over it when both
		// are up.
		if (control_bool) 
		{
			GUI.DrawTexture (new Rect (Screen.width * 0, Screen.height * 0, Screen.width * 1f, Screen.height * 1f), control_text);
			GUI.DrawTexture (new Rect (Screen.width * 0.497f, Screen.height * 0, Screen.width * 0.01f, Screen.height * 1f), line_text);
			GUI.Label (new Rect (Screen.width * 0.05f, Screen.height * 0.38f, Screen.width * 0.5f, Screen.height * 0.5f), "Use left Hand  \n  for movement", control_style);
			GUI.Label (new Rect (Screen.width * 0.65f, Screen.height * 0.38f, Screen.width * 0.5f, Screen.height * 0.5f), "Use right Hand  \n for rotation", control_style);


			// Dismissing with the button or R moves straight on to the mission objective panel,
			// not back to play.
			if (GUI.Button (new Rect (Screen.width * 0.448f, Screen.height * 0.435f, Screen.width * 0.11f, Screen.height * 0.11f), "", gameplay_skin.customStyles [8]) || Input.GetKey(KeyCode.R)&&control_bool) 
			{
			mission_objective=true;
				control_bool = false;
			}
		}
		// Holding G or C forces game over or level clear directly from the keyboard, bypassing the
		// timer and level logic.
		if (Input.GetKey (KeyCode.G)) {
			gameover_bool = true;
		}
		if (Input.GetKey (KeyCode.C)) {
			level_clear_bool = true;
		}



		// Time is held at 0 on every call while this panel is up, so play cannot resume until the
		// panel is closed.
		if (mission_objective) {
			Time.timeScale=0;



			GUI.DrawTexture (new Rect (Screen.width * .13f, Screen.height * 0.12f, Screen.width * .73f, Screen.height * .8f), semi_transparent);
			GUI.Label (new Rect (Screen.width * .35f, Screen.height * .12f, Screen.width * 0.5f, Screen.height * 0.7f), "Mission Objective", control_style);

			// The objective image is chosen by the saved level number, with obj_1 to obj_12
			// matching levels 1 to 12.
			if (PlayerPrefs.GetInt ("loadlevel") == 1)
			{
					GUI.DrawTexture (new Rect (Screen.width * 0.4f, Screen.height * 0.25f, Screen.width * 0.2f, Screen.height * 0.6f), obj_1);
			} else if (PlayerPrefs.GetInt ("loadlevel") == 2)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.4f, Screen.height * 0.25f, Screen.width * 0.2f, Screen.height * 0.6f), obj_2);
			} 
		else if (PlayerPrefs.GetInt ("loadlevel") == 3)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.4f, Screen.height * 0.25f, Screen.width * 0.2f, Screen.height * 0.6f), obj_3);
			}
		else if (PlayerPrefs.GetInt ("loadlevel") == 4)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.4f, Screen.height * 0.25f, Screen.width * 0.2f, Screen.height * 0.6f), obj_4);
			} 
		else if (PlayerPrefs.GetInt ("loadlevel") == 5)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.4f, Screen.height * 0.25f, Screen.width * 0.2f, Screen.height * 0.6f), obj_5);
			}
		else if (PlayerPrefs.GetInt ("loadlevel") == 6)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.4f, Screen.height * 0.25f, Screen.width * 0.2f, Screen.height * 0.6f), obj_6);
			}
		else if (PlayerPrefs.GetInt ("loadlevel") == 7)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.4f, Screen.height * 0.25f, Screen.width * 0.2f, Screen.height * 0.6f), obj_7);
			}
		else if (PlayerPrefs.GetInt ("loadlevel") == 8)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.4f, Screen.height * 0.25f, Screen.width * 0.2f, Screen.height * 0.6f), obj_8);
			}
		else if (PlayerPrefs.GetInt ("loadlevel") == 9)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.4f, Screen.height * 0.25f, Screen.width * 0.2f, Screen.height * 0.6f), obj_9);
			}
		else if (PlayerPrefs.GetInt ("loadlevel") == 10)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.4f, Screen.height * 0.25f, Screen.width * 0.2f, Screen.height * 0.6f), obj_10);
			}
		else if (PlayerPrefs.GetInt ("loadlevel") == 11)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.4f, Screen.height * 0.25f, Screen.width * 0.2f, Screen.height * 0.6f), obj_11);
			}
		else if (PlayerPrefs.GetInt ("loadlevel") == 12)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.4f, Screen.height * 0.25f, Screen.width * 0.2f, Screen.height * 0.6f), obj_12);
			}


			// Closing with the button or M is the step that actually starts play, because it
			// restores the time scale to 1.
			if (GUI.Button (new Rect (Screen.width * 0.448f, Screen.height * 0.895f, Screen.width * 0.11f, Screen.height * 0.11f), "", gameplay_skin.customStyles [8]) || Input.GetKey(KeyCode.M)&&mission_objective) 
			{
				Time.timeScale=1;
				mission_objective=false;
			}
		}




		// "resume_button" reads 0 for as long as the pause panel shows and goes back to 1 when the
		// panel is left through Resume or Restart.
		if (pause_bool == true) {
			PlayerPrefs.SetInt ("resume_button", 0);
			if (pause_ads == false) {
				PlayerPrefs.SetInt ("Pause",1);
				print ("Pause ads");
				pause_ads = true;
			}
			GUI.DrawTexture (new Rect ((Screen.width * 0), (Screen.height * 0), Screen.width * 1, Screen.height * 1), main_bg);
			GUI.DrawTexture (new Rect (Screen.width * 0.735f, Screen.height * 0f, Screen.width * 0.3f, Screen.height * 0.84f), bg_color);
			if (GUI.Button (new Rect (Screen.width * 0.02f, Screen.height * 0.38f, Screen.width * 0.04f, Screen.height * 0.3f), "", gameplay_skin.customStyles [1])) {

			}
			// Resume clears the pause and restores time in the same pass, so play continues from
			// the frozen moment with the timer unchanged.
			if (GUI.Button (new Rect (Screen.width*0.14f, Screen.height*0.85f, Screen.width*0.22f, Screen.height*0.15f), "", gameplay_skin.customStyles [5])|| Input.GetKey(KeyCode.R)) {
				PlayerPrefs.SetInt ("restart_button1", 0);
				PlayerPrefs.SetInt ("resume_button", 1);
				pause_bool = false;
				Time.timeScale = 1;
				print ("resume");
			}
			// Restart reloads the currently loaded scene with time restored to 1. Start then runs
			// again and rebuilds the level and its countdown from scratch.
			if (GUI.Button (new Rect (Screen.width*0.6f, Screen.height*0.85f, Screen.width*0.22f, Screen.height*0.15f), "", gameplay_skin.customStyles [6])||Input.GetKey(KeyCode.L)) {
				PlayerPrefs.SetInt ("restart_button", 1);
				PlayerPrefs.SetInt("resume_button", 1);
				PlayerPrefs.SetInt("restart_button1", 1);

				pause_bool = false;
				Time.timeScale = 1;
				print ("restart");
				loading_bool = true;
				Application.LoadLevel (Application.loadedLevel);
			}
			// The main menu is scene index 1. Time is restored before the load so the menu does
			// not open frozen.
			if (GUI.Button (new Rect (Screen.width*0.37f, Screen.height*0.85f, Screen.width*0.22f, Screen.height*0.15f), "", gameplay_skin.customStyles [4])|| Input.GetKey(KeyCode.M)) {
				print ("mainmenu");
				loading_bool = true;
				Time.timeScale = 1;
				PlayerPrefs.SetInt ("restart_button1", 1);
				 
				Application.LoadLevel (1);
			}
			// The pause panel repeats the current level's objective in its right-hand column.
			if (PlayerPrefs.GetInt ("loadlevel") == 1)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_1);
			} else if (PlayerPrefs.GetInt ("loadlevel") == 2)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_2);
			} 
		else if (PlayerPrefs.GetInt ("loadlevel") == 3)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_3);
			}
		else if (PlayerPrefs.GetInt ("loadlevel") == 4)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_4);
			} 
		else if (PlayerPrefs.GetInt ("loadlevel") == 5)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_5);
			}
		else if (PlayerPrefs.GetInt ("loadlevel") == 6)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_6);
			}
		else if (PlayerPrefs.GetInt ("loadlevel") == 7)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_7);
			}
		else if (PlayerPrefs.GetInt ("loadlevel") == 8)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_8);
			}
		else if (PlayerPrefs.GetInt ("loadlevel") == 9)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_9);
			}
		else if (PlayerPrefs.GetInt ("loadlevel") == 10)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_10);
			}
		else if (PlayerPrefs.GetInt ("loadlevel") == 11)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_11);
			}
		else if (PlayerPrefs.GetInt ("loadlevel") == 12)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_12);
			}
		}



		// On the first pass through this panel, the clear flag and the progress are written once,
		// guarded by level_clear_ads.
		if (level_clear_bool == true) {
			if (level_clear_ads == false) {
				print ("level clear ads");
				PlayerPrefs.SetInt ("adss_clear",1);
				// Only a level past the saved one is written, so replaying an earlier level keeps
				// the progress.
				if (PlayerPrefs.GetInt ("loadlevel") > PlayerPrefs.GetInt (mode+"level_cleared")) {
				// Each branch stores the level number itself, so the saved value equals the level
				// just cleared. For example, with 3 saved, clearing level 5 stores 5; replaying
				// level 2 afterwards stores nothing, because 2 is not above 5.
				if (PlayerPrefs.GetInt ("loadlevel") == 1)
				{
					// The key is built from the difficulty, so each mode keeps its own progress,
					// for example "amateurlevel_cleared" or "prolevel_cleared".
					PlayerPrefs.SetInt (mode+"level_cleared", 1);
				} else if (PlayerPrefs.GetInt ("loadlevel") == 2)
				{
					PlayerPrefs.SetInt (mode+"level_cleared", 2);
				} else if (PlayerPrefs.GetInt ("loadlevel") == 3)
				{
					PlayerPrefs.SetInt (mode+"level_cleared", 3);
				} else if (PlayerPrefs.GetInt ("loadlevel") == 4)
				{
					PlayerPrefs.SetInt (mode+"level_cleared", 4);
				} else if (PlayerPrefs.GetInt ("loadlevel") == 5)
				{
					PlayerPrefs.SetInt (mode+"level_cleared", 5);
				} else if (PlayerPrefs.GetInt ("loadlevel") == 6)
				{
					PlayerPrefs.SetInt (mode+"level_cleared", 6);
				} else if (PlayerPrefs.GetInt ("loadlevel") == 7)
				{
					PlayerPrefs.SetInt (mode+"level_cleared", 7);
				} else if (PlayerPrefs.GetInt ("loadlevel") == 8)
				{
					PlayerPrefs.SetInt (mode+"level_cleared", 8);
				} else if (PlayerPrefs.GetInt ("loadlevel") == 9)
				{
					PlayerPrefs.SetInt (mode+"level_cleared", 9);
				} else if (PlayerPrefs.GetInt ("loadlevel") == 10)
				{
					PlayerPrefs.SetInt (mode+"level_cleared", 10);
				} else if (PlayerPrefs.GetInt ("loadlevel") == 11)
				{
					PlayerPrefs.SetInt (mode+"level_cleared", 11);
				} else if (PlayerPrefs.GetInt ("loadlevel") == 12)
				{
					PlayerPrefs.SetInt (mode+"level_cleared", 12);
				}
				}
				level_clear_ads = true;

			}
			GUI.DrawTexture (new Rect ((Screen.width * 0), (Screen.height * 0), Screen.width * 1, Screen.height * 1), main_bg);
			GUI.DrawTexture (new Rect (Screen.width * 0.735f, Screen.height * 0f, Screen.width * 0.3f, Screen.height * 0.84f), bg_color);
			if (GUI.Button (new Rect (Screen.width * 0.02f, Screen.height * 0.21f, Screen.width * 0.04f, Screen.height * 0.5f), "", gameplay_skin.customStyles [3])) {

			}
			// Below level 12 there is a following level, so the Next button is offered. On level
			// 12, the else branch shows a different button that opens an external page.
			if (PlayerPrefs.GetInt ("loadlevel") < 12) 
			{
				PlayerPrefs.SetInt("resume_button", 1);
				// Next raises "loadlevel" by one and loads scene index 2, whose Start then spawns
				// the following level. For example, clearing level 4 leads to level 5.
				if (GUI.Button (new Rect (Screen.width*0.6f, Screen.height*0.85f, Screen.width*0.22f, Screen.height*0.15f), "", gameplay_skin.customStyles [7])||Input.GetKey(KeyCode.N)) {
					PlayerPrefs.SetInt ("restart_button1", 1);
					PlayerPrefs.SetInt ("next_button", 1);
					print ("next");
					if (check_once_bool == false) {

print ("load level 3");
					check_once_bool = true;
					PlayerPrefs.SetInt ("loadlevel", PlayerPrefs.GetInt ("loadlevel") + 1);
					level_clear_bool = false;
						loading_bool = true;
						Time.timeScale = 1;
						Application.LoadLevel (2);
				}
				}
		} 
		else if (GUI.Button (new Rect (Screen.width * 0.6f, Screen.height * 0.85f, Screen.width * 0.22f, Screen.height * 0.15f), "", gameplay_skin.customStyles [10])||Input.GetKeyDown(KeyCode.N)) {
			Application.OpenURL ("https://store.example/developer/sample-studio/id000000000");
			}
			// Restarting from this panel keeps the same "loadlevel", so the level just cleared is
			// played again.
			if (GUI.Button (new Rect (Screen.width*0.37f, Screen.height*0.85f, Screen.width*0.22f, Screen.height*0.15f), "", gameplay_skin.customStyles [6])||Input.GetKey(KeyCode.L)) {
				print ("restart");
				PlayerPrefs.SetInt ("restart_button1", 1);
				PlayerPrefs.SetInt ("restart_button", 1);
				level_clear_bool = false;
				loading_bool = true;
				Time.timeScale = 1;
				Application.LoadLevel (Application.loadedLevel);
			}
			if (GUI.Button (new Rect (Screen.width*0.14f, Screen.height*0.85f, Screen.width*0.22f, Screen.height*0.15f), "", gameplay_skin.customStyles [4])||Input.GetKey(KeyCode.M)) {
				print ("mainmenu");
				PlayerPrefs.SetInt ("restart_button1", 1);
				level_clear_bool = false;
				loading_bool = true;
				Time.timeScale = 1;
				 
				Application.LoadLevel (1);
				PlayerPrefs.SetInt("menu_button",1);
			}
			// This panel previews the objective one level ahead of the current one. After level 12
			// there is nothing ahead, so obj_comp is shown instead.
			if (PlayerPrefs.GetInt ("loadlevel") == 1)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_2);
			} else if (PlayerPrefs.GetInt ("loadlevel") == 2)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_3);
			} 
		else if (PlayerPrefs.GetInt ("loadlevel") == 3)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_4);
			}
		else if (PlayerPrefs.GetInt ("loadlevel") == 4)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_5);
			} 
		else if (PlayerPrefs.GetInt ("loadlevel") == 5)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_6);
			}
		else if (PlayerPrefs.GetInt ("loadlevel") == 6)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_7);
			}
		else if (PlayerPrefs.GetInt ("loadlevel") == 7)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_8);
			}
		else if (PlayerPrefs.GetInt ("loadlevel") == 8)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_9);
			}
		else if (PlayerPrefs.GetInt ("loadlevel") == 9)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_10);
			}
		else if (PlayerPrefs.GetInt ("loadlevel") == 10)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_11);
			}
		else if (PlayerPrefs.GetInt ("loadlevel") == 11)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_12);
			}
			else if (PlayerPrefs.GetInt ("loadlevel") == 12)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_comp);
			}
		}



		// Unlike level clear, game over records no progress. It only writes its flag once and
		// offers restart or main menu.
		if (gameover_bool == true) {
			if(gameover_ads==false)
			{
					PlayerPrefs.SetInt("adss_gameover",1);
				print ("gameover ads");
				gameover_ads=true;
			}
			GUI.DrawTexture (new Rect ((Screen.width * 0), (Screen.height * 0), Screen.width * 1, Screen.height * 1), main_bg);
			GUI.DrawTexture (new Rect (Screen.width * 0.735f, Screen.height * 0f, Screen.width * 0.3f, Screen.height * 0.84f), bg_color);
			if (GUI.Button (new Rect (Screen.width * 0.02f, Screen.height * 0.21f, Screen.width * 0.04f, Screen.height * 0.5f), "", gameplay_skin.customStyles [2])) {

			}
			// The reload keeps "loadlevel", so the same level starts over with a fresh countdown
			// from Start.
			if (GUI.Button (new Rect (Screen.width*0.515f, Screen.height*0.85f, Screen.width*0.22f, Screen.height*0.15f), "", gameplay_skin.customStyles [6])||Input.GetKey(KeyCode.L)) {
				PlayerPrefs.SetInt ("resume_button", 1);
				PlayerPrefs.SetInt ("restart_button", 1);
				PlayerPrefs.SetInt ("restart_button1", 1);
				gameover_bool = false;
				loading_bool = true;
				Time.timeScale = 1;
				Application.LoadLevel (Application.loadedLevel);
				PlayerPrefs.SetInt("menu_button",1);
			}
			if (GUI.Button (new Rect (Screen.width*0.285f, Screen.height*0.85f, Screen.width*0.22f, Screen.height*0.15f), "", gameplay_skin.customStyles [4])||Input.GetKey(KeyCode.M)) {
				print ("mainmenu");
				PlayerPrefs.SetInt ("resume_button", 1);
				Time.timeScale = 1;
				PlayerPrefs.SetInt ("restart_button1", 1);
				loading_bool = true;
				gameover_bool = false;
				Application.LoadLevel (1);
				PlayerPrefs.SetInt("menu_button",1);
			}
			if (PlayerPrefs.GetInt ("loadlevel") == 1)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_1);
			} else if (PlayerPrefs.GetInt ("loadlevel") == 2)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_2);
			} 
		else if (PlayerPrefs.GetInt ("loadlevel") == 3)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_3);
			}
		else if (PlayerPrefs.GetInt ("loadlevel") == 4)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_4);
			} 
		else if (PlayerPrefs.GetInt ("loadlevel") == 5)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_5);
			}
		else if (PlayerPrefs.GetInt ("loadlevel") == 6)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_6);
			}
		else if (PlayerPrefs.GetInt ("loadlevel") == 7)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_7);
			}
		else if (PlayerPrefs.GetInt ("loadlevel") == 8)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_8);
			}
		else if (PlayerPrefs.GetInt ("loadlevel") == 9)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_9);
			}
		else if (PlayerPrefs.GetInt ("loadlevel") == 10)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_10);
			}
		else if (PlayerPrefs.GetInt ("loadlevel") == 11)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_11);
			}
			
			else if (PlayerPrefs.GetInt ("loadlevel") == 12)
			{
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_12);
			}
		}
		// The timer label shows only during play with no panel up, and never on levels 11 or 12.
		if (pause_bool == false && level_clear_bool == false && gameover_bool == false && control_bool == false&&mission_objective==false&&PlayerPrefs.GetInt("loadlevel")!=11&&PlayerPrefs.GetInt("loadlevel")!=12) {
			GUI.Label (new Rect (Screen.width * 0.45f, Screen.height * 0.05f, Screen.width * 0.5f, Screen.height * 0.5f), levelTime + "", timerStyle);
		}
		// This is drawn last in OnGUI, so the black loading screen covers every other panel on the
		// call where a scene load was requested.
		if (loading_bool == true) {
			GUI.DrawTexture (new Rect (Screen.width * 0f, Screen.height * 0f, Screen.width * 1f, Screen.height * 1f), black_bg);
			GUI.DrawTexture (new Rect (Screen.width * 0, Screen.height * 0.9f, Screen.width, Screen.height), loading_bg);


			GUI.Label (new Rect (Screen.width * 0.435f, Screen.height * 0.68f, Screen.width * 0.1f, Screen.height * 0.1f), "Loading ...", loading_style);
		}



	}

}
