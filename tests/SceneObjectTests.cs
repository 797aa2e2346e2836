/*
 * Builds each small scene script on a bare GameObject made with With, runs frames and checks what
 * it changes: positions, colours, PlayerPrefs, sounds played, lines logged, animations and files.
 * Time is counted in frames of 0.02 s, so Run(50) is one second, and most expected values are a
 * speed or delay multiplied out. Trigger and hit tests run one frame before calling
 * Program.Trigger or Program.Hit. The names and tags given here are the ones the scripts are
 * expected to find.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The jobs of the menu and of the small scripts on scene objects, one test a job, each through
/// the stand-in's frames.
/// </summary>
public class SceneObjectTests : Frames
{
	[Fact]
	public void Car22ParkedFlagsCarTwo()
	{
		GameObject zone = With<car22_parked>("zone");
		zone.AddComponent<BoxCollider>().isTrigger = true;
		With<BoxCollider>("car").tag = "Car2";
		// truck_buttons starts at 1 so the test can see the trigger set it back to 0.
		PlayerPrefs.SetInt("truck_buttons", 1);
		Run(1);
		Program.Trigger("zone", "car", "OnTriggerEnter");
		Assert.Equal(1, PlayerPrefs.GetInt("car2_parked"));
		Assert.Equal(0, PlayerPrefs.GetInt("truck_buttons"));
	}

	[Fact]
	public void ChangecolorReachesColorEndAndComesBack()
	{
		// The Renderer must exist before changecolor is added, since the test reads the colour
		// through go.renderer.
		GameObject go = With<Renderer>("tint");
		changecolor tint = go.AddComponent<changecolor>();
		tint.colorStart = Color.white;
		tint.colorEnd = Color.red;
		// 100 frames (2 s) reach colorEnd (green 0), and another 100 frames bring the colour back
		// to white (green 1).
		Run(100);
		Assert.Equal(0, go.renderer.material.color.g, 2);
		Run(100);
		Assert.Equal(1, go.renderer.material.color.g, 2);
	}

	[Fact]
	public void CheckconnStaysBehindTheTruck()
	{
		GameObject truck = new GameObject("truck");
		GameObject follower = With<checkconn>("follower");
		truck.transform.position = new Vector3(40, 2, 3);
		Run(1);
		// The follower keeps 15 units behind the truck on x and matches its z: 40 gives 25, and
		// 100 gives 85.
		Assert.Equal(25, follower.transform.position.x, 3);
		truck.transform.position = new Vector3(100, 2, 3);
		Run(1);
		Assert.Equal(85, follower.transform.position.x, 3);
		Assert.Equal(3, follower.transform.position.z, 3);
	}

	[Fact]
	public void DesroybannerClearsTheFlag()
	{
		PlayerPrefs.SetInt("destroy_b", 1);
		With<desroybanner>("banner");
		Run(1);
		Assert.Equal(0, PlayerPrefs.GetInt("destroy_b"));
	}

	[Fact]
	public void EnemyTriggerAttacksAndPauses()
	{
		// pause_bool is static, so it is set here rather than relying on an earlier test's value.
		gameplay_manager.pause_bool = false;
		GameObject sound = With<AudioSource>("attack Audio");
		sound.audio.clip = Scenes.Clip("Sounds/truck_crash");
		With<Animation>("PlayerSolider");
		With<enemy_trigger>("enemy");
		GameObject buttons = GameObject.Find("Buttons22(Clone)");
		Key(KeyCode.K);
		Run(1);
		Assert.Contains("truck_crash", Engine.Played);
		Assert.True(GameObject.Find("PlayerSolider").animation.IsPlaying("Allosaurus_Attack01"));
		// 75 frames (1.5 s) after the attack, its sound must be muted.
		Run(75);
		Assert.True(sound.audio.mute);

		Key(KeyCode.Escape);
		Assert.False(buttons.activeSelf);
		Assert.True(gameplay_manager.pause_bool);
		Assert.Equal(0, Time.timeScale);

		// The pause is undone by hand so the touch path can be tested alone: a stationary touch on
		// the Pause child with resume_button set to 1.
		gameplay_manager.pause_bool = false;
		Time.timeScale = 1;
		PlayerPrefs.SetInt("resume_button", 1);
		Run(1);
		Engine.Touches = new[] { new Touch { phase = TouchPhase.Stationary, position = Centre(buttons, "Pause") } };
		Run(1);
		Assert.Equal(0, Time.timeScale);
		Assert.True(gameplay_manager.pause_bool);
	}

	[Fact]
	public void HfhhfMovesTenUnitsASecond()
	{
		GameObject go = With<hfhhf>("mover");
		// 50 frames are one second, so z reaching 10 means ten units a second.
		Run(50);
		Assert.Equal(10, go.transform.position.z, 2);
	}

	[Fact]
	public void InTriggerHoldsEnterWhileThePlayerIsInside()
	{
		With<in_trigger>("zone").AddComponent<BoxCollider>().isTrigger = true;
		With<BoxCollider>("player").tag = "Player";
		Run(1);
		Program.Trigger("zone", "player", "OnTriggerEnter");
		Assert.Equal(1, PlayerPrefs.GetInt("Enter"));
		Program.Trigger("zone", "player", "OnTriggerExit");
		Assert.Equal(0, PlayerPrefs.GetInt("Enter"));
	}

	[Fact]
	public void IndicationBobsAboutItsStart()
	{
		GameObject go = new GameObject("arrow");
		go.transform.position = new Vector3(0, 3, 0);
		go.AddComponent<indication>();
		Run(10);
		// After 10 frames Time.time is about 0.2, so y should be about 3 + sin(0.8), roughly
		// 3.717.
		Assert.Equal(3 + Mathf.Sin(Time.time * 4), go.transform.position.y, 3);
	}

	[Fact]
	public void JoinHingesAToB()
	{
		join joint = With<join>("joiner").GetComponent<join>();
		joint.object_A = new GameObject("A");
		joint.object_B = With<Rigidbody>("B");
		Run(1);
		Assert.Same(joint.object_B.rigidbody, joint.object_A.GetComponent<HingeJoint>().connectedBody);
	}

	[Fact]
	public void LevelcountsRecordTheirLevel()
	{
		With<levelcount>("one");
		Run(1);
		// The level is saved as the string "1", not an int, so it is read back with GetString.
		Assert.Equal("1", PlayerPrefs.GetString("Level"));
		With<levelcount2>("two");
		Run(1);
		Assert.Equal("2", PlayerPrefs.GetString("Level"));
	}

	[Fact]
	public void MenuSceneLaunchesTheChosenLevelAndTurnsSoundOff()
	{
		Engine.LoadLevel(1);
		Run(1);
		Click("play");
		GameObject truck = GameObject.Find("garage truck");
		Color before = truck.renderer.material.color;
		// The arrow must change the garage truck's colour, so the colour is read before the click.
		Click("right arrow");
		Assert.NotEqual(before, truck.renderer.material.color);
		Click("play");
		Click("pro");
		Click("level 12");
		Click("start");
		Assert.Equal(1, PlayerPrefs.GetInt("Mode"));
		Assert.Equal(12, PlayerPrefs.GetInt("loadlevel"));
		Assert.Equal("Level_12", Application.loadedLevelName);

		Engine.LoadLevel(1);
		Run(1);
		Click("settings");
		// The button shown as sound on turns sound off: Sound becomes "FALSE" and the listener
		// volume becomes 0.
		Click("sound on");
		Assert.Equal("FALSE", PlayerPrefs.GetString("Sound"));
		Assert.Equal(0, AudioListener.volume);
	}

	[Fact]
	public void OnoffBlinksEverySecond()
	{
		GameObject go = With<onoff>("blink");
		// 52 frames are just past one second, when the object must be off; 50 more, just past two
		// seconds, it must be on again.
		Run(52);
		Assert.False(go.activeSelf);
		Run(50);
		Assert.True(go.activeSelf);
	}

	[Fact]
	public void PlayAnimPlaysDyingThenDeath()
	{
		GameObject go = With<AudioSource>("animal");
		go.AddComponent<Animation>();
		play_anim anim = go.AddComponent<play_anim>();
		Run(1);
		anim.anim_play();
		Assert.Contains("dying", Engine.Played);
		// death is not playing 0.3 s after anim_play but is by 0.5 s, so it starts between the
		// two.
		Run(15);
		Assert.False(go.animation.IsPlaying("death"));
		Run(10);
		Assert.True(go.animation.IsPlaying("death"));
	}

	[Fact]
	public void PositionFollowsAndTurnsSolidAfterFiveSeconds()
	{
		GameObject go = With<BoxCollider>("load");
		go.GetComponent<BoxCollider>().isTrigger = true;
		position follow = go.AddComponent<position>();
		follow.trailaa = new GameObject("trailaa").transform;
		follow.trailaa.position = new Vector3(1, 2, 3);
		// After 4 s the object sits on trailaa and is still a trigger; by 5.2 s it must be solid.
		Run(200);
		Assert.Equal(new Vector3(1, 2, 3), go.transform.position);
		Assert.True(go.GetComponent<BoxCollider>().isTrigger);
		Run(60);
		Assert.False(go.GetComponent<BoxCollider>().isTrigger);
	}

	[Fact]
	public void ProgressAnimationSetsBadgesByKills()
	{
		Animator badges = With<Animator>("badges").GetComponent<Animator>();
		badges.gameObject.AddComponent<progress_animation>();
		PlayerPrefs.SetInt("Total_Kills", 12);
		Run(1);
		Assert.True(badges.GetBool("prog1"));
		PlayerPrefs.SetInt("Total_Kills", 50);
		Run(1);
		Assert.True(badges.GetBool("prog5"));
		PlayerPrefs.SetInt("Total_Kills", 120);
		Run(1);
		// 120 kills alone do not set prog10; Level6Cleared must also be the string "True".
		Assert.False(badges.GetBool("prog10"));
		PlayerPrefs.SetString("Level6Cleared", "True");
		Run(1);
		Assert.True(badges.GetBool("prog10"));
	}

	[Fact]
	public void RaycastCheckLogsWhatIsBehind()
	{
		With<raycast_check>("looker");
		GameObject wall = With<BoxCollider>("wall");
		wall.tag = "Wall";
		// The looker stays at the origin, so a wall at z = -5 lies behind it.
		wall.transform.position = new Vector3(0, 0, -5);
		Run(1);
		Assert.Contains("hit withWall", Engine.Printed);
	}

	[Fact]
	public void ScrollUvMovesTheOffset()
	{
		GameObject go = With<Renderer>("belt");
		go.AddComponent<scrollUv>();
		Run(50);
		// One second of scrolling moves the y offset of _MainTex by 1.
		Assert.Equal(1, go.renderer.material.GetTextureOffset("_MainTex").y, 3);
	}

	[Fact]
	public void TakeScreenshotWritesAFileEachFrameHeld()
	{
		// Old files are deleted first so leftovers from an earlier run cannot pass the test;
		// File.Delete does not throw when a file is missing.
		File.Delete("Screenshot1.png");
		File.Delete("Screenshot2.png");
		With<takeScreenshot>("camera");
		// F held for two frames must write two files, numbered from 1.
		Key(KeyCode.F, 2);
		Assert.True(File.Exists("Screenshot1.png"));
		Assert.True(File.Exists("Screenshot2.png"));
	}

	[Fact]
	public void TrailaRotateMovesTowardTheTruckAndTakesItsRotation()
	{
		GameObject truck = new GameObject("truck");
		truck.transform.position = new Vector3(0, 0, 10);
		truck.transform.eulerAngles = new Vector3(0, 90, 0);
		GameObject trailer = With<traila_rotate>("trailer");
		trailer.transform.position = new Vector3(0, 0, -5);
		Run(50);
		Assert.Equal(90, trailer.transform.eulerAngles.y, 2);
		// In one second the trailer takes the truck's 90-degree yaw and moves from z = -5 to -4,
		// one unit toward the truck.
		Assert.Equal(-4, trailer.transform.position.z, 2);
	}

	[Fact]
	public void TransChasesThePlayerAndHurtsIt()
	{
		GameObject player = new GameObject("Player");
		player.tag = "Player";
		player.transform.position = new Vector3(0, 0, 100);
		GameObject chaser = With<trans>("chaser");
		Run(50);
		// The chaser moves ten units a second toward the player at z = 100, so it is at z = 10
		// after 50 frames.
		Assert.Equal(10, chaser.transform.position.z, 2);
		Program.Hit("chaser", "Player");
		Assert.Contains("Reduce Health", Engine.Printed);
	}

	[Fact]
	public void TrigerCarOpensTheGateForEitherCar()
	{
		With<triger_car>("gate").AddComponent<BoxCollider>().isTrigger = true;
		With<BoxCollider>("car").tag = "Car";
		With<BoxCollider>("car2").tag = "Car2";
		Run(1);
		Program.Trigger("gate", "car", "OnTriggerEnter");
		Assert.Equal(1, PlayerPrefs.GetInt("open_gate"));
		// The flag is cleared between the two cars, so the second one must set it again by itself.
		PlayerPrefs.SetInt("open_gate", 0);
		Program.Trigger("gate", "car2", "OnTriggerEnter");
		Assert.Equal(1, PlayerPrefs.GetInt("open_gate"));
	}

	/// <summary>
	/// Each stick gets a trigger capsule, which the scene tests later expect to turn solid once
	/// hit.
	/// </summary>
	static GameObject Stick(string name)
	{
		GameObject stick = With<woodsticks>(name);
		stick.AddComponent<CapsuleCollider>().isTrigger = true;
		return stick;
	}

	[Fact]
	public void WoodsticksCountHitsToGameOver()
	{
		gameplay_manager.gameover_bool = false;
		With<AudioSource>("wood hit").audio.clip = Scenes.Clip("Sounds/truck_crash");
		With<BoxCollider>("truck");
		Stick("stick 1");
		Stick("stick 2");
		Stick("stick 3");
		Run(1);
		Program.Trigger("stick 1", "truck", "OnTriggerEnter");
		Assert.Contains("truck_crash", Engine.Played);
		Assert.False(GameObject.Find("stick 1").GetComponent<CapsuleCollider>().isTrigger);
		// The game is not over after the third trigger, a repeat on stick 1 plus stick 2; it ends
		// with the fourth, on the third stick.
		Program.Trigger("stick 1", "truck", "OnTriggerEnter");
		Program.Trigger("stick 2", "truck", "OnTriggerEnter");
		Assert.False(gameplay_manager.gameover_bool);
		Program.Trigger("stick 3", "truck", "OnTriggerEnter");
		Assert.True(gameplay_manager.gameover_bool);
	}

	[Fact]
	public void WoodsticksIgnoreFloorParentAndDestination()
	{
		With<AudioSource>("wood hit");
		Stick("stick");
		With<BoxCollider>("flour");
		With<BoxCollider>("woodstick parent");
		With<BoxCollider>("Destination Point");
		Run(1);
		// None of these three names may count as a hit: wood_counter stays 0 and the stick stays a
		// trigger.
		foreach (string name in new[] { "flour", "woodstick parent", "Destination Point" })
			Program.Trigger("stick", name, "OnTriggerEnter");
		Assert.Equal(0, PlayerPrefs.GetInt("wood_counter"));
		Assert.True(GameObject.Find("stick").GetComponent<CapsuleCollider>().isTrigger);
	}
}
