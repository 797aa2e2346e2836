/*
 * Builds every scene from code: Build picks the menu for index 1 and a level for any other index,
 * and its return value becomes the scene's name. Each object is made with new GameObject, so it
 * joins the scene at once, and its components are wired by hand. Textures and clips come from
 * Resources by name. Skin names each custom style, so recorded buttons can be read by style name.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the scenes as the editor's scenes hold them: scene 1 is the menu, scenes 2 to 13 are
/// Level_1 to Level_12, all built alike.
/// </summary>
public static class Scenes
{
	public static string Build(int n)
	{
		if (n == 1)
		{
			Menu();
			return "Menu";
		}
		// Index n builds level n - 1: 2 gives Level_1, 13 gives Level_12.
		Level(n - 1);
		return "Level_" + (n - 1);
	}

	public static Texture Tex(string name)
	{
		return Resources.Load(name, typeof(Texture2D)) as Texture;
	}

	public static AudioClip Clip(string name)
	{
		return Resources.Load(name, typeof(AudioClip)) as AudioClip;
	}

	/// A skin whose custom style i is named names[i] (or i where no name is given).
	public static GUISkin Skin(int count, params string[] names)
	{
		GUISkin skin = new GUISkin();
		skin.customStyles = new GUIStyle[count];
		for (int i = 0; i < count; i++)
		{
			skin.customStyles[i] = new GUIStyle();
			// For example, Skin(3, null, "x") names its styles "0", "x" and "2": a null or missing
			// name falls back to the index.
			skin.customStyles[i].name = i < names.Length && names[i] != null ? names[i] : i.ToString();
		}
		return skin;
	}

	static GameObject Child(string name, GameObject parent)
	{
		GameObject go = new GameObject(name);
		// Setting parent keeps the child's world position, which is the origin. Under a parent
		// placed elsewhere, the local position is offset: "parking bar" under Parking at z 30 gets
		// local z -30.
		go.transform.parent = parent.transform;
		return go;
	}

	public static menu_scene Menu()
	{
		GameObject music = new GameObject("music");
		GameObject truck = new GameObject("garage truck");
		truck.AddComponent<Renderer>();
		truck.AddComponent<truck_color>().colors = new Color[] { Color.white, Color.red, new Color(0, 0.4f, 1), new Color(1, 0.8f, 0) };
		// The truck starts inactive, so its truck_color does not run until the truck is activated;
		// it needs the Renderer added above for its material colour.
		truck.SetActive(false);

		GameObject go = new GameObject("menu");
		go.AddComponent<AudioSource>();
		menu_scene menu = go.AddComponent<menu_scene>();
		menu.Main_bg = Tex("BG");
		menu.title = Tex("title");
		menu.objective_bg = Tex("objective");
		menu.setting_bg = Tex("background");
		menu.select_bg = Tex("circlee");
		menu.loading_bg = Tex("LoadingScreen");
		menu.click = Clip("Sounds/Click");
		menu.back = Clip("Sounds/Back");
		menu.music = music;
		menu.truck = truck;
		string[] names = new string[36];
		names[1] = "play"; names[2] = "settings"; names[3] = "more games"; names[5] = "settings title";
		names[6] = "back"; names[7] = "levels title"; names[19] = "sound off"; names[20] = "sound on";
		names[24] = "share"; names[25] = "locked"; names[27] = "exit"; names[28] = "level 11";
		names[29] = "level 12"; names[30] = "start"; names[32] = "amateur"; names[33] = "pro";
		names[34] = "left arrow"; names[35] = "right arrow";
		// Styles 8 to 17 become "level 1" to "level 10"; indexes 0, 4, 18, 21 to 23, 26 and 31 get
		// no name and show their number.
		for (int i = 8; i <= 17; i++) names[i] = "level " + (i - 7);
		menu.menu_Skin = Skin(36, names);
		return menu;
	}

	public static void Level(int level)
	{
		GameObject manager = new GameObject("gameplay_manager");
		NewGameManager game = manager.AddComponent<NewGameManager>();
		// Styles 0 and 9 are null here, so they are named "0" and "9".
		game.gameplay_skin = Skin(11, null, "paused", "game over", "level clear", "menu", "resume", "restart", "next", "ok", null, "more games");
		game.bgMusic = Child("bgMusic", manager).AddComponent<AudioSource>();
		game.bgMusic.clip = Clip("Sounds/Engine");
		game.startInstructions = Child("startInstructions", manager).AddComponent<AudioSource>();
		game.startInstructions.clip = Clip("Sounds/Click");
		game.obj_1 = Tex("obj" + level);
		// Level 12 has no next objective texture, so "obj comp" takes that place.
		game.obj_2 = Tex(level < 12 ? "obj" + (level + 1) : "obj comp");

		new GameObject("Canvas");

		GameObject truck = new GameObject("Truck");
		truck.tag = "Player";
		truck.AddComponent<Rigidbody>();
		truck.AddComponent<BoxCollider>();
		truck.AddComponent<AudioSource>();
		Child("CarAudio", truck).AddComponent<AudioSource>();
		CanControlScript car = truck.AddComponent<CanControlScript>();
		WheelCollider[] wheels = new WheelCollider[4];
		string[] names = { "FL", "FR", "RL", "RR" };
		for (int i = 0; i < 4; i++)
		{
			GameObject wheel = Child(names[i], truck);
			// The wheel meshes sit turned 270 degrees about y, the centre of the steering flags.
			wheel.transform.localEulerAngles = new Vector3(0, 270, 0);
			wheels[i] = wheel.AddComponent<WheelCollider>();
		}
		// The wheels follow the order of names, from wheels[0] as FL to wheels[3] as RR.
		car.FL = wheels[0]; car.FR = wheels[1]; car.RL = wheels[2]; car.RR = wheels[3];
		car.FL_Transform = wheels[0].transform; car.FR_Transform = wheels[1].transform;
		car.RL_Transform = wheels[2].transform; car.RR_Transform = wheels[3].transform;
		car.halo1 = Child("brake light L", truck);
		car.halo2 = Child("brake light R", truck);
		car.halo1.SetActive(false);
		car.halo2.SetActive(false);
		car.smoke = Child("smoke", truck).AddComponent<ParticleEmitter>();
		car.rearSmoke = Child("rear smoke", truck).AddComponent<ParticleEmitter>();
		// A 1 by 1 texture is given a name so that a draw of it is recorded as "steering wheel".
		car.steeringWheelTexture = new Texture2D(1, 1);
		car.steeringWheelTexture.name = "steering wheel";
		car.TopSpeed = 60;
		car.ReverseTopSpeed = -20;
		car.torque_value = 3000;

		GameObject parking = new GameObject("Parking");
		parking.transform.position = new Vector3(0, 0, 30);
		parking.AddComponent<AudioSource>();
		// Program.Trigger requires this trigger collider before it delivers enter and exit
		// messages to Parking.
		parking.AddComponent<BoxCollider>().isTrigger = true;
		GameObject bar = Child("parking bar", parking);
		Image fill = bar.AddComponent<Image>();
		fill.fillAmount = 0;
		// The bar starts hidden, with nothing filled.
		bar.SetActive(false);
		levelcomplete zone = parking.AddComponent<levelcomplete>();
		zone.canvas = bar;
		zone.parking = fill;

		GameObject trailer = new GameObject("Trailer");
		trailer.tag = "Attach";
		trailer.transform.position = new Vector3(0, 0, -8);
		trailer.AddComponent<BoxCollider>();
		// AddComponent returns the collider, whose transform is the Wall object's, so this places
		// Wall at x 10.
		new GameObject("Wall").AddComponent<BoxCollider>().transform.position = new Vector3(10, 0, 0);
		new GameObject("CityTerrain").AddComponent<BoxCollider>();
	}
}
