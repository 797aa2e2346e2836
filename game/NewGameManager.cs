/*
 * Runs one level's countdown and its overlay screens using Unity's immediate-mode GUI. Start reads
 * the chosen level and mode from PlayerPrefs, picks the countdown length from the two per-mode
 * arrays, and resets the PlayerPrefs button flags. Update counts the timer down while no objective
 * or clear screen is up, and switches to game over with time frozen at zero. OnGUI draws the timer
 * and the controls, objective, pause, clear and game-over panels according to the shared bool
 * fields. It writes progress and button flags back to PlayerPrefs and loads scenes when a choice
 * is made.
 */
using UnityEngine;
using UnityEngine.UI;

public class NewGameManager : MonoBehaviour
{
    /// <summary>
    /// pause_bool, gameover_bool and level_clear_bool select which panel OnGUI draws. Being public,
    /// they can also be set from other components or from the inspector.
    /// </summary>
    public bool pause_bool, level_clear_activate, gameover_bool, level_clear_bool, pause_Ad, game_end, level_clear;
    Texture main_bg, bg_color, loadingScreen ;
    public GUISkin gameplay_skin;
    /// <summary>
    /// gameover_ads and pause_ads latch so the "GameOver" and "Pause" prefs are written once per
    /// scene load rather than on every OnGUI pass.
    /// </summary>
    bool level_clear_ads, gameover_ads, pause_ads;
    string levelTime ;
    /// <summary>
    /// Derived from GoalTimer in Update on every frame.
    /// </summary>
    int mins, secs, frac;
    /// <summary>
    /// Seconds left on the level clock. The level ends in game over when this reaches zero.
    /// </summary>
    float GoalTimer;
    public GUIStyle timerStyle, objective_style, control_style;
    Texture semi_transparent, Bullets_texture;
    public bool mission_objective;
    /// <summary>
    /// Guards the next-level step so loadlevel is incremented only once, even if the button or a
    /// held N key reports true on several OnGUI passes before the scene switches.
    /// </summary>
    bool check_once_bool;
    Texture control_text, line_text;
    /// <summary>
    /// Static, so it is shared by all instances and Start does not reset it. Its value carries over
    /// when the scene is reloaded.
    /// </summary>
    public static bool control_bool;
    /// <summary>
    /// Prefix of the progress keys ("amateurunlock_level", "prounlock_level" and so on), so each
    /// mode keeps separate progress.
    /// </summary>
    string mode;

    AsyncOperation loading_time;
    Texture black_bg;
    bool loading_bool;
    AsyncOperation asyn;
    public GUIStyle loading_style;
    float loading_cent;
    public Texture loading, loading_bg, loading_bar, obj_1, obj_2;
    Texture obj_comp;
   
//Audio
	public AudioSource bgMusic, startInstructions;
	/// <summary>
	/// Countdown seconds per level, indexed by loadlevel minus 1. For example, level 4 gives 240 s
	/// in amateur mode and 140 s in pro mode. Each array has ten entries, covering levels 1 to 10.
	/// </summary>
	int[] amateurGameTimes = {180,180,180,240,360,180,360,360,425,180};
	int[] proGameTimes = {60,70,100,140,240,80,270,220,300,80};
    
	/// <summary>
	/// Called by Invoke from Start after the instructions clip's length, so the music starts once
	/// the intro would have finished.
	/// </summary>
	void startBgMusic()
	{
		bgMusic.Play();	
	}
    void Start()
    {
        level_clear_activate = true;
		// The delay below uses the clip length whether or not the instructions actually played.
		if(PlayerPrefs.GetString("Sound") == "TRUE")
		{
			startInstructions.Play();
		}
		Invoke("startBgMusic",startInstructions.clip.length);

        // Time.timeScale persists across scene loads, so it is restored to 1 in case the previous
        // scene left it at 0.
        Time.timeScale = 1.0f;
        PlayerPrefs.SetInt("adss_gameover", 0);
        PlayerPrefs.SetInt("adss_pause", 0);
        PlayerPrefs.SetInt("adss_clear", 0);

        // Mode 0 means amateur. Any other stored value, including 1, means pro.
        if (PlayerPrefs.GetInt("Mode") == 0)
            mode = "amateur";
        else
            mode = "pro";
        PlayerPrefs.SetInt("wood_counter", 0);
        
        loading_cent = 0;
        // Font sizes scale with screen width using integer arithmetic. At 1280 px wide this gives
        // 1280*75/1000 = 96.
        loading_style.fontSize = (Screen.width * 75) / 1000;
        loading_bool = false;
        check_once_bool = false;
        // Starting with the objective panel up means OnGUI freezes time and Update does not count
        // down until the player dismisses it.
        mission_objective = true;
        print(" load level == " + PlayerPrefs.GetInt("loadlevel"));
        // These flags are reset at every level start. The panel buttons in OnGUI set them again.
        PlayerPrefs.SetInt("pause_button", 0);
        PlayerPrefs.SetInt("resume_button", 1);
        PlayerPrefs.SetInt("next_button", 0);
        PlayerPrefs.SetInt("menu_button", 0);
        PlayerPrefs.SetInt("restart_button", 0);
        PlayerPrefs.SetInt("restart_button1", 0);
        // Textures are loaded from Resources by name. A missing asset leaves the field null.
        loadingScreen = Resources.Load("LoadingScreen", typeof(Texture2D)) as Texture2D;
        main_bg = Resources.Load("BG", typeof(Texture2D)) as Texture2D;
        bg_color = Resources.Load("objective", typeof(Texture2D)) as Texture2D;
        semi_transparent = Resources.Load("semi transparent", typeof(Texture2D)) as Texture2D;
        Bullets_texture = Resources.Load("bullet", typeof(Texture2D)) as Texture2D;
        control_text = Resources.Load("control display", typeof(Texture2D)) as Texture2D;
        line_text = Resources.Load("line", typeof(Texture2D)) as Texture2D;
        black_bg = Resources.Load("Black", typeof(Texture2D)) as Texture2D;
        // At 1280 px wide: timer 1280*25/600 = 53 (truncated from 53.3), objective 1280*20/800 =
        // 32, control 1280*20/500 = 51.
        timerStyle.fontSize = (Screen.width * 25) / 600;
        objective_style.fontSize = (Screen.width * 20) / 800;
        control_style.fontSize = (Screen.width * 20) / 500;
        pause_bool = false;
        gameover_bool = false;
        level_clear_bool = false;
        level_clear_ads = false;
        gameover_ads = false;
        pause_ads = false;

        Debug.Log("Loading Level " + PlayerPrefs.GetInt("loadlevel"));
        // A loadlevel of 1 to 10 selects array index loadlevel − 1. Levels 11 and 12 get a very
        // long clock. Any other value leaves GoalTimer at 0, so the first Update goes straight to
        // game over.
        if (PlayerPrefs.GetInt("loadlevel") == 1)
        {
            Debug.Log("Level 1");
            if (PlayerPrefs.GetInt("Mode") == 0) GoalTimer = amateurGameTimes[0];
			else GoalTimer = proGameTimes[0];
        }
        else if (PlayerPrefs.GetInt("loadlevel") == 2)
        {
            if (PlayerPrefs.GetInt("Mode") == 0)
                GoalTimer = amateurGameTimes[1];
            else
                GoalTimer = proGameTimes[1];
        }
        else if (PlayerPrefs.GetInt("loadlevel") == 3)
        {
            if (PlayerPrefs.GetInt("Mode") == 0)
                GoalTimer = amateurGameTimes[2];
            else
                GoalTimer = proGameTimes[2];
        }
        else if (PlayerPrefs.GetInt("loadlevel") == 4)
        {
            if (PlayerPrefs.GetInt("Mode") == 0)
                GoalTimer = amateurGameTimes[3];
            else
                GoalTimer = proGameTimes[3];
        }
        else if (PlayerPrefs.GetInt("loadlevel") == 5)
        {
            if (PlayerPrefs.GetInt("Mode") == 0)
                GoalTimer = amateurGameTimes[4];
            else
                GoalTimer = proGameTimes[4];
        }
        else if (PlayerPrefs.GetInt("loadlevel") == 6)
        {
            if (PlayerPrefs.GetInt("Mode") == 0)
                GoalTimer = amateurGameTimes[5];
            else
                GoalTimer = proGameTimes[5];
        }
        else if (PlayerPrefs.GetInt("loadlevel") == 7)
        {
            if (PlayerPrefs.GetInt("Mode") == 0)
                GoalTimer = amateurGameTimes[6];
            else
                GoalTimer = proGameTimes[6];
        }
        else if (PlayerPrefs.GetInt("loadlevel") == 8)
        {
            if (PlayerPrefs.GetInt("Mode") == 0)
                GoalTimer = amateurGameTimes[7];
            else
                GoalTimer = proGameTimes[7];
        }
        else if (PlayerPrefs.GetInt("loadlevel") == 9)
        {
            if (PlayerPrefs.GetInt("Mode") == 0)
                GoalTimer = amateurGameTimes[8];
            else
                GoalTimer = proGameTimes[8];
        }
        else if (PlayerPrefs.GetInt("loadlevel") == 10)
        {
            if (PlayerPrefs.GetInt("Mode") == 0)
                GoalTimer = amateurGameTimes[9];
            else
                GoalTimer = proGameTimes[9];
        }
        else if (PlayerPrefs.GetInt("loadlevel") == 11||
            PlayerPrefs.GetInt("loadlevel") == 12)
        {
            // 300000 s is roughly 83 hours, so the clock never runs out in practice. OnGUI also
            // hides the timer label on these two levels.
            GoalTimer = 300000;
        }  
    }
    void Update()
    {
        // Time.deltaTime is scaled, so the clock also stands still whenever timeScale is 0
        // (objective panel, or after game over).
        if (!level_clear_bool && !mission_objective)
        {
            GoalTimer -= Time.deltaTime;
        }
        // Example: GoalTimer 125.7 gives mins 2, secs 5, frac 70 (12570 % 100), and levelTime
        // "02:05".
        mins = (int)(GoalTimer / 60);
        secs = (((int)GoalTimer % 60));
        frac = (((int)(GoalTimer * 100)) % 100);
      
        levelTime = string.Format("{0:00}:{1:00}", mins, secs);
        // The gameover_bool check makes this fire once. A cleared level never times out, because
        // the countdown has stopped.
        if (GoalTimer <= 0 && !level_clear_bool && !gameover_bool)
        {
            Debug.Log("Setting time scale to 0");
            Time.timeScale = 0;
            gameover_bool = true;
        }

    }
    public void debugMessage()
    {
        Debug.Log("Herllo");
    }
    /// <summary>
    /// Unity can call OnGUI several times per frame (layout and repaint events), and Input.GetKey
    /// stays true on each pass while a key is held. The once-only latches exist because of this.
    /// </summary>
    void OnGUI()
    {
        // The timer label shows only while no panel is open, and never on levels 11 and 12.
        if (!pause_bool && !level_clear_bool && !gameover_bool && !control_bool && !mission_objective
            && PlayerPrefs.GetInt("loadlevel") != 11 && PlayerPrefs.GetInt("loadlevel") != 12)
        {
            GUI.Label(new Rect(Screen.width * 0.44125f, Screen.height * 0.055f, Screen.width * 0.5f, Screen.height * 0.5f), levelTime + "", timerStyle);
        }

        // Panel buttons set loading_bool just before loading a scene. From then on only the
        // full-screen loading image is drawn, and the panel logic below is skipped.
        if (loading_bool)
        {
            Debug.Log("Returned due to loading screen");
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), loadingScreen);
            return;
        }
        else
        {
            // The controls screen is split down the middle with a divider line. Its button or the
            // R key closes it and opens the objective panel.
            if (control_bool)
            {
                GUI.DrawTexture(new Rect(Screen.width * 0, Screen.height * 0, Screen.width * 1f, Screen.height * 1f), control_text);
                GUI.DrawTexture(new Rect(Screen.width * .497f, Screen.height * 0, Screen.width * .01f, Screen.height * 1f), line_text);
                GUI.Label(new Rect(Screen.width * .05f, Screen.height * .38f, Screen.width * 0.5f, Screen.height * 0.5f), "Use left Hand  \n  for movement", control_style);
                GUI.Label(new Rect(Screen.width * .65f, Screen.height * .38f, Screen.width * 0.5f, Screen.height * 0.5f), "Use right Hand  \n for rotation", control_style);
                if (GUI.Button(new Rect(Screen.width * 0.448f, (Screen.height * 0.435f),
              Screen.width * 0.11f, Screen.height * 0.11f), "", gameplay_skin.customStyles[8]) || Input.GetKey(KeyCode.R) && control_bool)
                {
                    mission_objective = true;
                    control_bool = false;
                }
            }
            // Holding G or C sets game over or level clear directly, bypassing the timer.
            if (Input.GetKey(KeyCode.G))
                gameover_bool = true;
            if (Input.GetKey(KeyCode.C))
                level_clear_bool = true;
        }
        // timeScale is forced to 0 on every pass while the objective panel is open. The button or
        // the M key restores it to 1 and lets Update resume the countdown.
        if (mission_objective)
        {
            Time.timeScale = 0;
            GUI.DrawTexture(new Rect((Screen.width * 0.13f), (Screen.height * 0.12f), (Screen.width * 0.73f), (Screen.height * 0.8f)), semi_transparent);
            GUI.Label(new Rect(Screen.width * .35f, Screen.height * .12f, Screen.width * 0.5f, Screen.height * 0.7f), "Mission Objective", control_style);
            GUI.DrawTexture(new Rect((Screen.width * .4f), (Screen.height * .25f), Screen.width * 0.2f, Screen.height * 0.6f), obj_1);
            if (GUI.Button(new Rect(Screen.width * 0.448f, (Screen.height * 0.895f),
                Screen.width * 0.11f, Screen.height * 0.11f), "", gameplay_skin.customStyles[8]) || Input.GetKey(KeyCode.M) && mission_objective)
            {
                Time.timeScale = 1;
                mission_objective = false;
            }
        }
        // Pause panel: the button or R resumes, the button or L reloads the current scene, and the
        // button or M loads build index 1. resume_button stays 0 while the panel is shown.
        if (pause_bool)
        {
            Debug.Log("Game Paused");
            PlayerPrefs.SetInt("resume_button", 0);
            if (!pause_ads)
            {
                PlayerPrefs.SetInt("Pause", 1);
                print("Pause ads");
                pause_ads = true;
            }
            GUI.DrawTexture(new Rect(Screen.width * 0, Screen.height * 0, Screen.width * 1f, Screen.height * 1f), main_bg);
            GUI.DrawTexture(new Rect(Screen.width * 0.735f, Screen.height * 0.00f, Screen.width * 0.3f, Screen.height * 0.84f), bg_color);
			
			if (GUI.Button(new Rect(Screen.width * 0.02f, Screen.height * .38f, Screen.width * .04f, Screen.height * 0.3f), "", gameplay_skin.customStyles[1]))
            {

            }
            if (GUI.Button(new Rect(Screen.width * 0.14f, (Screen.height * 0.85f),
                 Screen.width * 0.22f, Screen.height * 0.15f), "", gameplay_skin.customStyles[5]) || Input.GetKey(KeyCode.R))
            {

                PlayerPrefs.SetInt("restart_button1", 0);
                PlayerPrefs.SetInt("resume_button", 1);
                pause_bool = false;
                Time.timeScale = 1.0f;
                print("resume");
            }
            if (GUI.Button(new Rect(Screen.width * 0.6f, (Screen.height * 0.85f),
                 Screen.width * 0.22f, Screen.height * 0.15f), "", gameplay_skin.customStyles[6]) || Input.GetKey(KeyCode.L))
            {
                PlayerPrefs.SetInt("restart_button", 1);
                PlayerPrefs.SetInt("resume_button", 1);
                PlayerPrefs.SetInt("restart_button1", 1);
                pause_bool = false;
                Time.timeScale = 1.0f;
                print("restart");
                loading_bool = true;
                // Reloading the current build index restarts the level. loading_bool makes the
                // following OnGUI passes draw only the loading image.
                Application.LoadLevel(Application.loadedLevel);
            }
            if (GUI.Button(new Rect(Screen.width * 0.37f, (Screen.height * 0.85f),
                Screen.width * 0.22f, Screen.height * 0.15f), "", gameplay_skin.customStyles[4]) || Input.GetKey(KeyCode.M))
            {
                print("mainmenu");
                loading_bool = true;
                Time.timeScale = 1.0f;
				PlayerPrefs.SetInt("restart_button1",1);
                Application.LoadLevel(1);
            }
            GUI.DrawTexture(new Rect(Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_1);
        }
        if (level_clear_bool)
        {
			if(!level_clear_ads)
			{
				print("level clear ads");
					// level_clear_activate is cleared after the first write, so "LevelClear" is
					// set once per scene load.
					if (level_clear_activate)
					{
						PlayerPrefs.SetInt("LevelClear", 1);
						level_clear_activate = false;
					}

					// Each mode keeps its own unlock_level, which only advances when it equals the
					// previous level. Replaying an earlier level therefore leaves progress unchanged.
					if (PlayerPrefs.GetInt ("loadlevel") == 1) {
						// Example: in amateur mode with amateurunlock_level 0, clearing level 1
						// sets both keys to 1. Clearing level 1 again finds 1 ≠ 0 and writes
						// nothing.
						if (PlayerPrefs.GetInt (mode + "unlock_level") == 0) {
							PlayerPrefs.SetInt (mode + "level_cleared", 1);
							PlayerPrefs.SetInt (mode + "unlock_level", 1);
						}
					} else if (PlayerPrefs.GetInt ("loadlevel") == 2) {
						if (PlayerPrefs.GetInt (mode + "unlock_level") == 1) {
							PlayerPrefs.SetInt (mode + "level_cleared", 2);
							PlayerPrefs.SetInt (mode + "unlock_level", 2);
						}
					} else if (PlayerPrefs.GetInt ("loadlevel") == 3) {
						if (PlayerPrefs.GetInt (mode + "unlock_level") == 2) {
							PlayerPrefs.SetInt (mode + "unlock_level", 3);
							PlayerPrefs.SetInt (mode + "level_cleared", 3);
						}
					} else if (PlayerPrefs.GetInt ("loadlevel") == 4) {
						if (PlayerPrefs.GetInt (mode + "unlock_level") == 3) {
							PlayerPrefs.SetInt (mode + "unlock_level", 4);
							PlayerPrefs.SetInt (mode + "level_cleared", 4);
						}
					} else if (PlayerPrefs.GetInt ("loadlevel") == 5) {
						if (PlayerPrefs.GetInt (mode + "unlock_level") == 4) {
							PlayerPrefs.SetInt (mode + "unlock_level", 5);
							PlayerPrefs.SetInt (mode + "level_cleared", 5);
						}
					} else if (PlayerPrefs.GetInt ("loadlevel") == 6) {
						if (PlayerPrefs.GetInt (mode + "unlock_level") == 5) {
							PlayerPrefs.SetInt (mode + "unlock_level", 6);
							PlayerPrefs.SetInt (mode + "level_cleared", 6);
						}
					} else if (PlayerPrefs.GetInt ("loadlevel") == 7) {
						if (PlayerPrefs.GetInt (mode + "unlock_level") == 6) {
							PlayerPrefs.SetInt (mode + "unlock_level", 7);
							PlayerPrefs.SetInt (mode + "level_cleared", 7);
						}
					} else if (PlayerPrefs.GetInt ("loadlevel") == 8) {
						if (PlayerPrefs.GetInt (mode + "unlock_level") == 7) {
							PlayerPrefs.SetInt (mode + "unlock_level", 8);
							PlayerPrefs.SetInt (mode + "level_cleared", 8);
						}
					} else if (PlayerPrefs.GetInt ("loadlevel") == 9) {
						if (PlayerPrefs.GetInt (mode + "unlock_level") == 8) {
							PlayerPrefs.SetInt (mode + "unlock_level", 9);
							PlayerPrefs.SetInt (mode + "level_cleared", 9);
						}
					} else if (PlayerPrefs.GetInt ("loadlevel") == 10)
					{
						if (PlayerPrefs.GetInt (mode + "unlock_level") == 9) 
						{
							PlayerPrefs.SetInt (mode + "unlock_level", 10);
							PlayerPrefs.SetInt (mode + "level_cleared", 10);
						}
					} else if (PlayerPrefs.GetInt ("loadlevel") == 11) {
						if (PlayerPrefs.GetInt (mode + "unlock_level") == 10) {
							PlayerPrefs.SetInt (mode + "unlock_level", 11);
							PlayerPrefs.SetInt (mode + "level_cleared", 11);
						}
					} else if (PlayerPrefs.GetInt ("loadlevel") == 12) {
						if (PlayerPrefs.GetInt (mode + "unlock_level") == 11) {
							PlayerPrefs.SetInt (mode + "unlock_level", 12);
							PlayerPrefs.SetInt (mode + "level_cleared", 12);
						}
					}
					GUI.DrawTexture (new Rect ((Screen.width * 0), (Screen.height * 0), Screen.width * 1f, Screen.height * 1f), main_bg);
					GUI.DrawTexture (new Rect (Screen.width * 0.735f, Screen.height * 0.00f, Screen.width * 0.3f, Screen.height * 0.84f), bg_color);
					if (GUI.Button (new Rect (Screen.width * 0.02f, Screen.height * .21f, Screen.width * .04f, Screen.height * 0.5f), "", gameplay_skin.customStyles [3])) {
					}
					// Levels below 12 get a Next button. On level 12 the same slot instead opens
					// an external URL.
					if (PlayerPrefs.GetInt ("loadlevel") < 12) {

						PlayerPrefs.SetInt ("resume_button", 1);
						// loadlevel and the scene build index advance together. For example,
						// clearing level 3 stores loadlevel 4 and loads loadedLevel + 1.
						if (GUI.Button (new Rect (Screen.width * 0.6f, (Screen.height * 0.85f),
						                          Screen.width * 0.22f, Screen.height * 0.15f), "", gameplay_skin.customStyles [7]) || Input.GetKey (KeyCode.N)) {
							PlayerPrefs.SetInt ("restart_button1", 1);
							PlayerPrefs.SetInt ("next_button", 1);
							print ("next");
							if (!check_once_bool) {
								print ("load level 3");
								check_once_bool = true;
								// This write must come before the load so the next scene's Start
								// reads the new level number.
								PlayerPrefs.SetInt ("loadlevel", PlayerPrefs.GetInt ("loadlevel") + 1);

								level_clear_bool = false;
								loading_bool = true;
								Time.timeScale = 1.0f;
								Application.LoadLevel (Application.loadedLevel + 1);
							}
						}
					} else {
						// GetKeyDown is true only on the frame N is pressed, so holding the key
						// opens the URL once rather than on every pass.
						if (GUI.Button (new Rect (Screen.width * 0.6f, (Screen.height * 0.85f),
						                          Screen.width * 0.22f, Screen.height * 0.15f), "", gameplay_skin.customStyles [10]) || Input.GetKeyDown (KeyCode.N)) {
							// Only opens the URL. No scene change or progress write happens here.
							Application.OpenURL ("market://developer?id=Sample+Studio");
						}
					}
					// Restart reloads the same build index. The progress written above this point
					// stays in PlayerPrefs.
					if (GUI.Button (new Rect (Screen.width * 0.37f, (Screen.height * 0.85f),
					                          Screen.width * 0.22f, Screen.height * 0.15f), "", gameplay_skin.customStyles [6]) || Input.GetKey (KeyCode.L)) {
						print ("restart");
						PlayerPrefs.SetInt ("restart_button1", 1);
						PlayerPrefs.SetInt ("restart_button", 1);

						level_clear_bool = false;
						loading_bool = true;
						Time.timeScale = 1.0f;
						Application.LoadLevel (Application.loadedLevel);
					}
					if (GUI.Button (new Rect (Screen.width * 0.14f, (Screen.height * 0.85f),
					                          Screen.width * 0.22f, Screen.height * 0.15f), "", gameplay_skin.customStyles [4]) || Input.GetKey (KeyCode.M)) {
						print ("mainmenu");
						PlayerPrefs.SetInt ("restart_button1", 1);
						level_clear_bool = false;
						loading_bool = true;
						Time.timeScale = 1.0f;
						// Application.LoadLevel takes effect at the end of the frame, so the
						// menu_button write on the next line still runs.
						Application.LoadLevel (1);
						PlayerPrefs.SetInt ("menu_button", 1);
					}
					GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_2);
				}
        }
        // Game-over panel: the button or L reloads the current scene, and the button or M loads
        // build index 1. Both restore timeScale to 1 first, because it was set to 0 when the clock
        // ran out.
        if (gameover_bool)
        {
            if (!gameover_ads)
            {
					PlayerPrefs.SetInt ("GameOver", 1);
			print("gameover ads");
			gameover_ads = true;

            }
            GUI.DrawTexture(new Rect((Screen.width * 0), (Screen.height * 0), Screen.width * 1f, Screen.height * 1f), main_bg);
            GUI.DrawTexture(new Rect(Screen.width * 0.735f, Screen.height * 0.00f, Screen.width * 0.3f, Screen.height * 0.84f), bg_color);

            if (GUI.Button(new Rect(Screen.width * 0.02f, Screen.height * .21f, Screen.width * .04f, Screen.height * 0.5f), "", gameplay_skin.customStyles[2]))
            {

            }
            if (GUI.Button(new Rect(Screen.width * 0.515f, (Screen.height * 0.85f),
                Screen.width * 0.22f, Screen.height * 0.15f), "", gameplay_skin.customStyles[6]) || Input.GetKey(KeyCode.L))
            {
                PlayerPrefs.SetInt("resume_button", 1);
                PlayerPrefs.SetInt("restart_button", 1);
				PlayerPrefs.SetInt("restart_button1",1);
                gameover_bool = false;
                loading_bool = true;
                Time.timeScale = 1.0f;                
                // As with the other loads, the PlayerPrefs write after this call still runs before
                // the scene changes at the end of the frame.
                Application.LoadLevel(Application.loadedLevel);
                PlayerPrefs.SetInt("menu_button", 1);
            }
            if (GUI.Button(new Rect(Screen.width * 0.285f, (Screen.height * 0.85f),
                Screen.width * 0.22f, Screen.height * 0.15f), "", gameplay_skin.customStyles[4]) || Input.GetKey(KeyCode.M))
            {
                print("mainmenu");
				PlayerPrefs.SetInt ("resume_button", 1);
                Time.timeScale = 1.0f;
				PlayerPrefs.SetInt("restart_button1",1);
                loading_bool = true;
                gameover_bool = false;
                Application.LoadLevel(1);
                PlayerPrefs.SetInt("menu_button", 1);
            }
            GUI.DrawTexture(new Rect(Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_1);
        }
    }
}
