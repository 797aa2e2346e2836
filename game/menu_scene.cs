/*
 * Draws a multi-screen menu with Unity's immediate-mode GUI, picking which screen to show from a
 * set of boolean flags that OnGUI reads and flips when buttons are clicked. Start puts the flags
 * back on the main menu, applies the saved sound setting and loads twelve objective images from
 * Resources. The player moves from the main menu to vehicle choice, then to one of two modes, then
 * to a grid of twelve levels, where each level's unlock state comes from a per-mode PlayerPrefs
 * counter. Pressing play on a selected level saves its number under "loadlevel" and loads the
 * scene whose build index is one higher.
 */
using UnityEngine;

public class menu_scene : MonoBehaviour {
	public Texture Main_bg;
	public GameObject garage_BG;
	public Texture objective_bg;
	public Texture setting_bg;
	public Texture title;
	public Texture loading_bg;
	public Texture loading_bar;
	private bool activate_gui;
	public Texture select_bg;
	public Texture bg_color;
	public GUISkin menu_Skin;
	private bool setting_bool;
	private bool menu_bool;
	private bool exit_bool;
	private bool level_bool;
	/// <summary>
	/// Screen flags: OnGUI draws every screen whose flag is true, and each click handler clears the
	/// flag of the screen it leaves and sets the flag of the next one.
	/// </summary>
	private bool isModeSelection;
	private bool isCarSelection;
	/// <summary>
	/// Mirrors the "Sound" preference so the settings screen knows which toggle image to draw. It
	/// is read in Start and changed only by the settings toggle.
	/// </summary>
	private bool sound;
	public GameObject music;
	public AudioClip click;
	public AudioClip back;
	private AsyncOperation asyn;
	/// <summary>
	/// Index of the selected level tile: 0 means none is selected, and 1 to 12 match the twelve
	/// tiles and the obj_1 to obj_12 images. The value picks which highlight, objective image and
	/// play button OnGUI draws, and Back resets it to 0.
	/// </summary>
	private int level_counter;
	private float loading_cent;
	public Texture loading;
	/// <summary>
	/// Set just before a level scene loads. Once it is set, every other screen flag is false, so
	/// only the full-screen loading image is drawn until the scene changes.
	/// </summary>
	private bool loading_bool;
	/// <summary>
	/// Objective images for levels 1 to 12, loaded in Start from Resources assets named "obj1" to
	/// "obj12" and drawn in the side panel of the matching selected level.
	/// </summary>
	private Texture obj_1;
	private Texture obj_2;
	private Texture obj_3;
	private Texture obj_4;
	private Texture obj_5;
	private Texture obj_6;
	private Texture obj_7;
	private Texture obj_8;
	private Texture obj_9;
	private Texture obj_10;
	private Texture obj_11;
	private Texture obj_12;
	/// <summary>
	/// Key prefix for the unlock counter: with "pro" the key is "prolevel_cleared", so each mode
	/// keeps its own progress. It is set only by the mode buttons, which run before the level grid
	/// can appear.
	/// </summary>
	string mode;
	public GameObject truck;
	// Use this for initialization
	void Start () {
		// Puts the time scale back to normal speed, so the menu runs normally even if an earlier
		// scene left time scaled.
		Time.timeScale = 1;
		loading_bool = false;
		loading_cent = 0;
		level_counter = 0;
		// Clears the saved level number. A value from 1 to 12 is written only when play is pressed
		// on the level grid.
		PlayerPrefs.SetInt("loadlevel",0);
		setting_bool = false;
		menu_bool = true;
		level_bool = false;
		exit_bool=false;
		isModeSelection = false;
		// Only the exact string "FALSE" mutes the game. Any other stored value, or no stored
		// value, turns sound on, so audio is on by default.
		if(PlayerPrefs.GetString("Sound")=="FALSE"){
			music.SetActive (false);
			sound = false;
			AudioListener.volume=0;
		}else{
			music.SetActive (true);
			sound = true;
			AudioListener.volume=1;
		}
		// A failed load leaves the field null, because "as" yields null when the asset is missing
		// or of the wrong type.
		obj_1 = Resources.Load("obj1",typeof(Texture2D)) as Texture2D;
		obj_2 = Resources.Load("obj2",typeof(Texture2D)) as Texture2D;
		obj_3 = Resources.Load("obj3",typeof(Texture2D)) as Texture2D;
		obj_4 = Resources.Load("obj4",typeof(Texture2D)) as Texture2D;
		obj_5 = Resources.Load("obj5",typeof(Texture2D)) as Texture2D;
		obj_6 = Resources.Load("obj6",typeof(Texture2D)) as Texture2D;
		obj_7 = Resources.Load("obj7",typeof(Texture2D)) as Texture2D;
		obj_8 = Resources.Load("obj8",typeof(Texture2D)) as Texture2D;
		obj_9 = Resources.Load("obj9",typeof(Texture2D)) as Texture2D;
		obj_10 = Resources.Load("obj10",typeof(Texture2D)) as Texture2D;
		obj_11 = Resources.Load("obj11",typeof(Texture2D)) as Texture2D;
		obj_12 = Resources.Load("obj12",typeof(Texture2D)) as Texture2D;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Unity may call OnGUI several times per frame, once for each GUI event, so all drawing is
	/// redone on every call. A button's action runs only on the call that handles its click. Blocks
	/// are drawn in order, so a later block appears on top of an earlier one.
	/// </summary>
	void OnGUI(){
		// Drawn first, so any screen still flagged would be painted over it. After play is pressed
		// all the screen flags are false, which leaves this image alone on screen.
		if(loading_bool){
			GUI.DrawTexture (new Rect (Screen.width * 0, 0, Screen.width , Screen.height), loading_bg);
		}else{
		}


		// Mode choice is reached from the vehicle screen's next button and from the level grid's
		// Back button. Each mode button saves the mode as 0 or 1 under "Mode", sets the key prefix
		// and opens the level grid.
		if(isModeSelection){
			GUI.DrawTexture (new Rect (Screen.width * 0, Screen.height * 0, Screen.width * 1, Screen.height * 1), Main_bg);
			if (GUI.Button (new Rect (Screen.width * 0.25f, Screen.height * 0.25f, Screen.width * 0.2f, Screen.height * 0.2f),string.Empty,menu_Skin.customStyles[32])) {	
				PlayerPrefs.SetInt("Mode",0);
				isModeSelection = false;
				level_bool = true;
				mode = "amateur";
			}
			if (GUI.Button (new Rect (Screen.width * 0.5f, Screen.height * 0.25f, Screen.width*0.2f, Screen.height*0.2f), string.Empty,menu_Skin.customStyles[33])) {	
				PlayerPrefs.SetInt("Mode",1);
				isModeSelection = false;
				level_bool = true;
				mode = "pro";
			}
			// Back returns straight to the main menu, not to vehicle choice, and clears any level
			// selection.
			if(GUI.Button (new Rect (Screen.width*0f, Screen.height*0.9f, Screen.width*0.145f, Screen.height*0.08f), string.Empty,menu_Skin.customStyles[6])) {
				menu_bool = true;
				isModeSelection = false;
				level_counter = 0;
				audio.PlayOneShot(back);
				level_bool = false;
			}
		}


		// Vehicle choice takes priority: the else-if below keeps the main menu from drawing while
		// this flag is set. The truck object is switched on each time this runs, so it is visible
		// behind the arrow buttons.
		if (isCarSelection) {
			truck.SetActive(true);
			if (GUI.Button (new Rect (Screen.width * 0.9f, Screen.height * 0.4f, Screen.width * 0.1f, Screen.height * 0.2f), string.Empty,menu_Skin.customStyles[35])) {	
				// The right-hand arrow sets color_left and the left-hand arrow sets color_right.
				truck_color.color_left=1;
			}
			// Sets a static field on truck_color to 1. Nothing in this class resets it.
			if (GUI.Button (new Rect (0, Screen.height * 0.4f, Screen.width * 0.1f, Screen.height * 0.2f), string.Empty,menu_Skin.customStyles[34])) {	
				truck_color.color_right=1;
			}
			// Next leads to mode choice. The main menu flag is already false because it was
			// cleared when this screen opened.
			if (GUI.Button (new Rect (Screen.width * 0.87f, Screen.height * 0.8f, Screen.width * 0.13f, Screen.height * 0.17f), string.Empty,menu_Skin.customStyles[1])) {	
				audio.PlayOneShot(click);
				isCarSelection = false;
				isModeSelection = true;
			}
			// Back to the main menu. The Back button sits at 0.83 of the height here and on the
			// settings screen, but at 0.9 on the mode and level screens.
			if (GUI.Button (new Rect (Screen.width * 0f, Screen.height * 0.83f, Screen.width * 0.145f, Screen.height * 0.08f), string.Empty,menu_Skin.customStyles[6])) {
				menu_bool = true;
				audio.PlayOneShot(back);
				isCarSelection = false;
			}
		}else if (menu_bool) {
			// Main menu: background and title, a play button that opens vehicle choice, two
			// buttons that open external links, a settings button and a quit button.
			GUI.DrawTexture (new Rect (Screen.width * 0, Screen.height * 0, Screen.width * 1, Screen.height * 1), Main_bg);
			GUI.DrawTexture (new Rect (Screen.width * 0.2f, Screen.height * 0.025f, Screen.width * 0.6f, Screen.height * 0.13f), title);
			if (GUI.Button (new Rect (Screen.width * 0.87f, Screen.height * 0.8f, Screen.width*0.13f, Screen.height*0.17f), string.Empty,menu_Skin.customStyles[1])) {	
				audio.PlayOneShot(click);
				// Stores 1 under "Load". This class never reads that key again.
				PlayerPrefs.SetInt("Load",1);
				isCarSelection = true;
				menu_bool = false;
			}
			if (GUI.Button (new Rect (Screen.width * 0.64f, Screen.height * 0.85f, Screen.width*0.22f, Screen.height*0.12f), string.Empty,menu_Skin.customStyles[3])) {	
				// Opens an external store page and then plays the click sound.
				Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
				audio.PlayOneShot(click);
			}
			
			// Settings replaces the main menu. Its own Back button sets menu_bool again.
			if (GUI.Button (new Rect (Screen.width * 0.43f, Screen.height * 0.85f, Screen.width*0.22f, Screen.height*0.12f), string.Empty,menu_Skin.customStyles[2])) {	
				setting_bool=true;
				audio.PlayOneShot(click);
				menu_bool=false;
			}

			if (GUI.Button (new Rect (Screen.width * 0.215f, Screen.height * 0.85f, Screen.width*0.22f, Screen.height*0.14f), string.Empty,menu_Skin.customStyles[24])) {	
				Application.OpenURL ("https://www.facebook.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.example.cargo.trailer.transport.truck");
				audio.PlayOneShot(click);
			}
			// Quits the application and plays no sound. In the editor, Application.Quit has no
			// effect.
			if (GUI.Button (new Rect (Screen.width * 0.003f, Screen.height * 0.85f, Screen.width*0.22f, Screen.height * .12f), string.Empty,menu_Skin.customStyles[27])) {	
				Application.Quit ();
			}
		}
		// Level grid: two rows of five square tiles, then two wider tiles for levels 11 and 12.
		// Clicking a tile only selects it. Loading a level takes a second click on the play button
		// in the side panel.
		if (level_bool) {
			GUI.DrawTexture (new Rect (Screen.width * 0, Screen.height * 0, Screen.width * 1, Screen.height * 1), Main_bg);
			
			// Title button with an empty handler, drawn as a button so it uses its custom style.
			if (GUI.Button (new Rect (Screen.width * 0.34f, Screen.height * 0.026f, Screen.width * 0.3f, Screen.height * 0.15f), string.Empty,menu_Skin.customStyles[7])) {
					
			}
			// Tile heights use Screen.width, like their widths, so the tiles stay square on any
			// aspect ratio. For example, at 1280x720 each tile is 128x128 pixels.
			if (GUI.Button (new Rect (Screen.width * 0.04f, Screen.height * 0.2f, Screen.width * 0.1f, Screen.width * 0.1f), string.Empty,menu_Skin.customStyles[8])) {
				level_counter = 1;
				audio.PlayOneShot(click);
			}
			// Unlock rule: tile n+1 becomes clickable once the mode's cleared count is at least n.
			// With a count of 3, tiles 1 to 4 can be selected and tiles 5 to 10 show as locked.
			// Tile 1 is always open.
			if (PlayerPrefs.GetInt(mode+"level_cleared")>=1) {
				if (GUI.Button (new Rect (Screen.width * 0.185f, Screen.height * 0.2f, Screen.width * 0.1f, Screen.width * 0.1f), string.Empty,menu_Skin.customStyles[9])) {
					level_counter = 2;
					audio.PlayOneShot(click);
				}
			}else{
				// Locked tiles use the shared locked style 25 and have an empty handler, so
				// clicking one leaves the current selection as it is.
				if (GUI.Button (new Rect (Screen.width * 0.185f, Screen.height * 0.2f, Screen.width * 0.1f, Screen.width * 0.1f), string.Empty,menu_Skin.customStyles[25])) {
					
				}
			}
			if (PlayerPrefs.GetInt(mode+"level_cleared")>=2) {
				if (GUI.Button (new Rect (Screen.width * 0.33f, Screen.height * 0.2f, Screen.width * 0.1f, Screen.width * 0.1f), string.Empty,menu_Skin.customStyles[10])) {	
					level_counter = 3;
					audio.PlayOneShot(click);
				}
			}else{
				if (GUI.Button (new Rect (Screen.width * 0.33f, Screen.height * 0.2f, Screen.width * 0.1f, Screen.width * 0.1f), string.Empty,menu_Skin.customStyles[25])) {
					
				}
			}
			if (PlayerPrefs.GetInt(mode+"level_cleared")>=3) {
				if (GUI.Button (new Rect (Screen.width * 0.475f, Screen.height * 0.2f, Screen.width * 0.1f, Screen.width * 0.1f), string.Empty,menu_Skin.customStyles[11])) {	
					level_counter = 4;
					audio.PlayOneShot(click);
				}
			}else{
				if (GUI.Button (new Rect (Screen.width * 0.475f, Screen.height * 0.2f, Screen.width * 0.1f, Screen.width * 0.1f), string.Empty,menu_Skin.customStyles[25])) {
					
				}
			}

				if (PlayerPrefs.GetInt(mode+"level_cleared")>=4) {
					if (GUI.Button (new Rect (Screen.width * 0.62f, Screen.height * 0.2f, Screen.width * 0.1f, Screen.width * 0.1f), string.Empty,menu_Skin.customStyles[12])) {	
							level_counter = 5;
						audio.PlayOneShot(click);
					}
				}else{
					if (GUI.Button (new Rect (Screen.width * 0.62f, Screen.height * 0.2f, Screen.width * 0.1f, Screen.width * 0.1f), string.Empty,menu_Skin.customStyles[25])) {
						
					}
				}
			if (PlayerPrefs.GetInt(mode+"level_cleared")>=5) {
				if (GUI.Button (new Rect (Screen.width * 0.04f, Screen.height * 0.43f, Screen.width * 0.1f, Screen.width * 0.1f), string.Empty,menu_Skin.customStyles[13])) {	
					level_counter = 6;
					audio.PlayOneShot(click);
				}
			}else{
				if (GUI.Button (new Rect (Screen.width * 0.04f, Screen.height * 0.43f, Screen.width * 0.1f, Screen.width * 0.1f), string.Empty,menu_Skin.customStyles[25])) {
					
				}
			}
			if (PlayerPrefs.GetInt(mode+"level_cleared")>=6) {
				if (GUI.Button (new Rect (Screen.width * 0.185f, Screen.height * 0.43f, Screen.width * 0.1f, Screen.width * 0.1f), string.Empty,menu_Skin.customStyles[14])) {				
					level_counter = 7;
					audio.PlayOneShot(click);
				}
			}else{
				if (GUI.Button (new Rect (Screen.width * 0.185f, Screen.height * 0.43f, Screen.width * 0.1f, Screen.width * 0.1f), string.Empty,menu_Skin.customStyles[25])) {
					
				}
			}
			if (PlayerPrefs.GetInt(mode+"level_cleared")>=7) {
				if (GUI.Button (new Rect (Screen.width * 0.33f, Screen.height * 0.43f, Screen.width * 0.1f, Screen.width * 0.1f), string.Empty,menu_Skin.customStyles[15])) {	
					level_counter = 8;
					audio.PlayOneShot(click);
				}
			}else{
				if (GUI.Button (new Rect (Screen.width * 0.33f, Screen.height * 0.43f, Screen.width * 0.1f, Screen.width * 0.1f), string.Empty,menu_Skin.customStyles[25])) {
					
				}
			}
			if (PlayerPrefs.GetInt(mode+"level_cleared")>=8) {
			if (GUI.Button (new Rect (Screen.width * 0.475f, Screen.height * 0.43f, Screen.width * 0.1f, Screen.width * 0.1f), string.Empty,menu_Skin.customStyles[16])) {	
					level_counter = 9;
					audio.PlayOneShot(click);
				}
			}else{
				if (GUI.Button (new Rect (Screen.width * 0.475f, Screen.height * 0.43f, Screen.width * 0.1f, Screen.width * 0.1f), string.Empty,menu_Skin.customStyles[25])) {
					
				}
			}
			if (PlayerPrefs.GetInt(mode+"level_cleared")>=9) {
					if (GUI.Button (new Rect (Screen.width * 0.62f, Screen.height * 0.43f, Screen.width * 0.1f, Screen.width * 0.1f), string.Empty,menu_Skin.customStyles[17])) {	
						level_counter = 10;
						audio.PlayOneShot(click);
					}
				}else{
					if (GUI.Button (new Rect (Screen.width * 0.62f, Screen.height * 0.43f, Screen.width * 0.1f, Screen.width * 0.1f), string.Empty,menu_Skin.customStyles[25])) {
						
				}
			}
			// Tiles 11 and 12 are never checked against the cleared counter, so they can always be
			// selected in either mode.
			if (GUI.Button (new Rect (Screen.width * 0.1f, Screen.height * 0.66f, Screen.width * 0.25f, Screen.width * 0.1f), string.Empty,menu_Skin.customStyles[28])) {					
				level_counter = 11;
				audio.PlayOneShot(click);
			}				
			if (GUI.Button (new Rect (Screen.width * 0.42f, Screen.height * 0.66f, Screen.width * 0.25f, Screen.width * 0.1f), string.Empty,menu_Skin.customStyles[29])) {					
				level_counter = 12;
				audio.PlayOneShot(click);
			}
			// Each selected-tile block below follows the same pattern. It draws the highlight over
			// the tile's own rect, then the objective panel and that level's image on the right,
			// then the play button below the panel.
			if (level_counter == 1) {
				GUI.DrawTexture (new Rect (Screen.width * 0.04f, Screen.height * 0.2f, Screen.width * 0.1f, Screen.width * 0.1f), select_bg);
				GUI.DrawTexture (new Rect (Screen.width * 0.735f, Screen.height * 0f, Screen.width * 0.3f, Screen.height * 0.87f), objective_bg);
					GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_1);

					// Play clears every screen flag and sets the loading flag before it loads, so
					// any OnGUI calls still made before the scene change draw only the loading
					// image.
					if (GUI.Button (new Rect (Screen.width * 0.735f, Screen.height * 0.869f, Screen.width * 0.265f, Screen.height * 0.13f), string.Empty,menu_Skin.customStyles[30])) {
								loading_bool=true;
					setting_bool = false;
					menu_bool = false;
					level_bool = false;
							audio.PlayOneShot(click);
							// The saved number is the level number, from 1 to 12. The scene index
							// passed to LoadLevel is one higher: level 1 loads scene 2 here, and
							// level 12 loads scene 13 further down.
							PlayerPrefs.SetInt("loadlevel",1);
						// Loads the scene by build index, so the build settings must list the
						// level scenes in this order at indexes 2 to 13.
						Application.LoadLevel (2);
					} 
			}
			if (level_counter == 2) {
				GUI.DrawTexture (new Rect (Screen.width * 0.185f, Screen.height * 0.2f, Screen.width * 0.1f, Screen.width * 0.1f), select_bg);
				GUI.DrawTexture (new Rect (Screen.width * 0.735f, Screen.height * 0f, Screen.width * 0.3f, Screen.height * 0.87f), objective_bg);
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_2);
				if (GUI.Button (new Rect (Screen.width * 0.735f, Screen.height * 0.869f, Screen.width * 0.265f, Screen.height * 0.13f), string.Empty,menu_Skin.customStyles[30])) {
								loading_bool=true;
					setting_bool = false;
					menu_bool = false;
					level_bool = false;
							audio.PlayOneShot(click);
							PlayerPrefs.SetInt("loadlevel",2);
						// Level 2 is saved as 2 and loads scene 3. Each later block follows the
						// same offset of one.
						Application.LoadLevel (3);
					} 
			}
			if (level_counter == 3) {
				GUI.DrawTexture (new Rect (Screen.width * 0.33f, Screen.height * 0.2f, Screen.width * 0.1f, Screen.width * 0.1f), select_bg);
				GUI.DrawTexture (new Rect (Screen.width * 0.735f, Screen.height * 0f, Screen.width * 0.3f, Screen.height * 0.87f), objective_bg);
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_3);
				if (GUI.Button (new Rect (Screen.width * 0.735f, Screen.height * 0.869f, Screen.width * 0.265f, Screen.height * 0.13f), string.Empty,menu_Skin.customStyles[30])) {
						loading_bool=true;
					setting_bool = false;
					menu_bool = false;
					level_bool = false;
						audio.PlayOneShot(click);
						PlayerPrefs.SetInt("loadlevel",3);
						Application.LoadLevel (4);
					} 
			}
			if (level_counter == 4) {
				GUI.DrawTexture (new Rect (Screen.width * 0.475f, Screen.height * 0.2f, Screen.width * 0.1f, Screen.width * 0.1f), select_bg);
				GUI.DrawTexture (new Rect (Screen.width * 0.735f, Screen.height * 0f, Screen.width * 0.3f, Screen.height * 0.87f), objective_bg);
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_4);
				if (GUI.Button (new Rect (Screen.width * 0.735f, Screen.height * 0.869f, Screen.width * 0.265f, Screen.height * 0.13f), string.Empty,menu_Skin.customStyles[30])) {
					loading_bool=true;
					setting_bool = false;
					menu_bool = false;
					level_bool = false;
						audio.PlayOneShot(click);
						PlayerPrefs.SetInt("loadlevel",4);
						Application.LoadLevel (5);
					} 
			}
			if (level_counter == 5) {
				GUI.DrawTexture (new Rect (Screen.width * 0.62f, Screen.height * 0.2f, Screen.width * 0.1f, Screen.width * 0.1f), select_bg);
				GUI.DrawTexture (new Rect (Screen.width * 0.735f, Screen.height * 0f, Screen.width * 0.3f, Screen.height * 0.87f), objective_bg);
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_5);
				if (GUI.Button (new Rect (Screen.width * 0.735f, Screen.height * 0.869f, Screen.width * 0.265f, Screen.height * 0.13f), string.Empty,menu_Skin.customStyles[30])) {
						loading_bool=true;
					setting_bool = false;
					menu_bool = false;
					level_bool = false;
						audio.PlayOneShot(click);
						PlayerPrefs.SetInt("loadlevel",5);
						Application.LoadLevel (6);
					} 
			}
			if (level_counter == 6) {
				GUI.DrawTexture (new Rect (Screen.width * 0.04f, Screen.height * 0.43f, Screen.width * 0.1f, Screen.width * 0.1f), select_bg);
				GUI.DrawTexture (new Rect (Screen.width * 0.735f, Screen.height * 0f, Screen.width * 0.3f, Screen.height * 0.87f), objective_bg);
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_6);
				if (GUI.Button (new Rect (Screen.width * 0.735f, Screen.height * 0.869f, Screen.width * 0.265f, Screen.height * 0.13f), string.Empty,menu_Skin.customStyles[30])) {
						loading_bool=true;
					setting_bool = false;
					menu_bool = false;
					level_bool = false;
						audio.PlayOneShot(click);
						PlayerPrefs.SetInt("loadlevel",6);
						Application.LoadLevel (7);
					} 
			}
			if (level_counter == 7) {
				GUI.DrawTexture (new Rect (Screen.width * 0.185f, Screen.height * 0.43f, Screen.width * 0.1f, Screen.width * 0.1f), select_bg);
				GUI.DrawTexture (new Rect (Screen.width * 0.735f, Screen.height * 0f, Screen.width * 0.3f, Screen.height * 0.87f), objective_bg);
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_7);
				if (GUI.Button (new Rect (Screen.width * 0.735f, Screen.height * 0.869f, Screen.width * 0.265f, Screen.height * 0.13f), string.Empty,menu_Skin.customStyles[30])) {
						loading_bool=true;
					setting_bool = false;
					menu_bool = false;
					level_bool = false;
						audio.PlayOneShot(click);
						PlayerPrefs.SetInt("loadlevel",7);
						Application.LoadLevel (8);
					} 
			}
			if (level_counter == 8) {
				GUI.DrawTexture (new Rect (Screen.width * 0.33f, Screen.height * 0.43f, Screen.width * 0.1f, Screen.width * 0.1f), select_bg);
				GUI.DrawTexture (new Rect (Screen.width * 0.735f, Screen.height * 0f, Screen.width * 0.3f, Screen.height * 0.87f), objective_bg);
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_8);
				if (GUI.Button (new Rect (Screen.width * 0.735f, Screen.height * 0.869f, Screen.width * 0.265f, Screen.height * 0.13f), string.Empty,menu_Skin.customStyles[30])) {
						loading_bool=true;
					setting_bool = false;
					menu_bool = false;
					level_bool = false;
						audio.PlayOneShot(click);
						PlayerPrefs.SetInt("loadlevel",8);
						Application.LoadLevel (9);
					} 
			}
			if (level_counter == 9) {
				GUI.DrawTexture (new Rect (Screen.width * 0.475f, Screen.height * 0.43f, Screen.width * 0.1f, Screen.width * 0.1f), select_bg);
				GUI.DrawTexture (new Rect (Screen.width * 0.735f, Screen.height * 0f, Screen.width * 0.3f, Screen.height * 0.87f), objective_bg);
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_9);
				if (GUI.Button (new Rect (Screen.width * 0.735f, Screen.height * 0.869f, Screen.width * 0.265f, Screen.height * 0.13f), string.Empty,menu_Skin.customStyles[30])) {
						loading_bool=true;
					setting_bool = false;
					menu_bool = false;
					level_bool = false;
						audio.PlayOneShot(click);
						PlayerPrefs.SetInt("loadlevel",9);
						Application.LoadLevel (10);
					} 
			}
			if (level_counter == 10) {
				GUI.DrawTexture (new Rect (Screen.width * 0.62f, Screen.height * 0.43f, Screen.width * 0.1f, Screen.width * 0.1f), select_bg);
				GUI.DrawTexture (new Rect (Screen.width * 0.735f, Screen.height * 0f, Screen.width * 0.3f, Screen.height * 0.87f), objective_bg);
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_10);
				if (GUI.Button (new Rect (Screen.width * 0.735f, Screen.height * 0.869f, Screen.width * 0.265f, Screen.height * 0.13f), string.Empty,menu_Skin.customStyles[30])) {
						loading_bool=true;
					setting_bool = false;
					menu_bool = false;
					level_bool = false;
						audio.PlayOneShot(click);
						PlayerPrefs.SetInt("loadlevel",10);
						Application.LoadLevel (11);
					} 
			}
			if (level_counter == 11) {
				GUI.DrawTexture (new Rect (Screen.width * 0.1f, Screen.height * 0.66f, Screen.width * 0.25f, Screen.width * 0.1f), select_bg);
				GUI.DrawTexture (new Rect (Screen.width * 0.735f, Screen.height * 0f, Screen.width * 0.3f, Screen.height * 0.87f), objective_bg);
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_11);
				if (GUI.Button (new Rect (Screen.width * 0.735f, Screen.height * 0.869f, Screen.width * 0.265f, Screen.height * 0.13f), string.Empty,menu_Skin.customStyles[30])) {
						loading_bool=true;
					setting_bool = false;
					menu_bool = false;
					level_bool = false;
						audio.PlayOneShot(click);
						PlayerPrefs.SetInt("loadlevel",11);
										// Level 11 is saved as 11 and loads scene 12.
										Application.LoadLevel (12);
					} 
				}
			if (level_counter == 12) {
				GUI.DrawTexture (new Rect (Screen.width * 0.42f, Screen.height * 0.66f, Screen.width * 0.25f, Screen.width * 0.1f), select_bg);
				GUI.DrawTexture (new Rect (Screen.width * 0.735f, Screen.height * 0f, Screen.width * 0.3f, Screen.height * 0.87f), objective_bg);
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.12f, Screen.width * 0.2f, Screen.height * 0.6f), obj_12);
				if (GUI.Button (new Rect (Screen.width * 0.735f, Screen.height * 0.869f, Screen.width * 0.265f, Screen.height * 0.13f), string.Empty,menu_Skin.customStyles[30])) {
						loading_bool=true;
					setting_bool = false;
					menu_bool = false;
					level_bool = false;
						audio.PlayOneShot(click);
						PlayerPrefs.SetInt("loadlevel",12);
										// Level 12 is saved as 12 and loads scene 13, the highest
										// index this menu uses.
										Application.LoadLevel (13);
					} 
				}

		
			// Back returns to mode choice, not to the main menu, and clears the selection so no
			// highlight or side panel shows the next time the grid opens.
			if(GUI.Button (new Rect (Screen.width*0f, Screen.height*0.9f, Screen.width*0.145f, Screen.height*0.08f), string.Empty,menu_Skin.customStyles[6])) {
				isModeSelection = true;
				level_counter = 0;
				audio.PlayOneShot(back);
				level_bool = false;
			}
		}
		// Settings screen: one sound toggle drawn over a panel, a title button with no action, and
		// a Back button that returns to the main menu.
		if (setting_bool) {
			GUI.DrawTexture (new Rect (Screen.width * 0, Screen.height * 0, Screen.width * 1, Screen.height * 1), Main_bg);
			GUI.DrawTexture (new Rect (Screen.width * 0.4f, Screen.height * 0.36f, Screen.width * 0.2f, Screen.height * 0.3f), setting_bg);
			if (GUI.Button (new Rect (Screen.width * 0.385f, Screen.height * 0.025f, Screen.width * 0.23f, Screen.height * 0.07f), string.Empty,menu_Skin.customStyles[5])) {
				
			}
			// Only one of the two toggle styles is drawn, chosen by the current sound state. Both
			// toggles share one rect, so the control stays in the same place.
			if (sound) {
				if (GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.415f, Screen.width * 0.2f, Screen.height * 0.2f), string.Empty, menu_Skin.customStyles[20])) {	
					// Muting does three things: it sets the listener volume to 0, switches off the
					// music object and saves "FALSE". Saving it is what lets Start restore the
					// muted state in the next menu load.
					sound = false;
					PlayerPrefs.SetString ("Sound", "FALSE");
					AudioListener.volume = 0;
					music.SetActive (false);
					// Writes the preference to disk at once rather than waiting for the
					// application to quit normally.
					PlayerPrefs.Save ();
				}
			}
			if (!sound) {
				// Turning sound on reverses each of the three steps and saves "TRUE". Start treats
				// "TRUE" the same as any value other than "FALSE".
				if (GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.415f, Screen.width * 0.2f, Screen.height * 0.2f), string.Empty, menu_Skin.customStyles[19])) {
					PlayerPrefs.SetString ("Sound", "TRUE");
					AudioListener.volume = 1;
					sound = true;
					music.SetActive (true);
					PlayerPrefs.Save ();
				}
			}
			// Back to the main menu. The back sound plays through this object's AudioSource, so
			// the muted state from the toggle above also silences it.
			if(GUI.Button (new Rect (Screen.width*0f, Screen.height*0.83f, Screen.width*0.145f, Screen.height*0.08f), string.Empty,menu_Skin.customStyles[6])) {
			menu_bool = true;
				audio.PlayOneShot(back);
			setting_bool = false;
		}
		}
	}
}
