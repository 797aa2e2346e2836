/*
 * Drives the level scenes that Scenes.Build makes and checks the truck, the two level managers,
 * the parking zone and the menu by what they draw, play, log and save. Each test starts from Level
 * or Engine.LoadLevel, then sends keys, mouse presses, hits or triggers. Results are timed in
 * frames of 0.02 s at a time scale of 1, so 50 frames make one second. The same key can mean
 * different things by state: M closes the mission objective in play, but on the last level's clear
 * screen it returns to the menu.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The jobs of the truck, the level managers and the parking zone in the level scenes that
/// player/ builds, then the rules they rest on.
/// </summary>
public class LevelTests : Frames
{
	/// <summary>
	/// The truck is looked up by name in the scene that is loaded now, so call this only after
	/// Level has built one.
	/// </summary>
	static CanControlScript Truck() { return GameObject.Find("Truck").GetComponent<CanControlScript>(); }

	/// Level 1 with the objective closed and the engine started.
	static CanControlScript Driving(int level = 1)
	{
		Level(level);
		Key(KeyCode.M);
		Run(30);
		return Truck();
	}

	/// <summary>
	/// Every call to Program.Hit is one collision of the truck with the named object, so seven
	/// calls stand for seven crashes.
	/// </summary>
	static void Hits(string what, int times)
	{
		for (int i = 0; i < times; i++) Program.Hit("Truck", what);
	}

	[Fact]
	public void CanControlScriptDrivesBrakesAndShiftsToReverse()
	{
		CanControlScript car = Driving();
		// Smoke is checked on two frames in a row, so the test fails if it shows for only a single
		// frame.
		Assert.True(car.rearSmoke.emit);
		Run(1);
		Assert.True(car.rearSmoke.emit);
		Key(KeyCode.W);
		// Key holds W for one frame, so each wheel holds exactly one frame's torque: torque_value
		// times 0.02.
		foreach (WheelCollider wheel in new[] { car.FL, car.FR, car.RL, car.RR })
			Assert.Equal(car.torque_value * Time.fixedDeltaTime, wheel.motorTorque, 3);

		GameObject buttons = GameObject.Find("Buttons(Clone)");
		// The mouse is held directly rather than through Press so the brake state can be checked
		// while the button is still down and again after it is let go.
		Engine.MousePosition = Centre(buttons, "Brake");
		Engine.MouseHeld = true;
		Run(1);
		Assert.Equal(30, car.RR.brakeTorque);
		Assert.Contains("air_brake", Engine.Played);
		Assert.True(car.halo1.activeSelf && car.halo2.activeSelf);
		Engine.MouseHeld = false;
		Run(1);
		Assert.False(car.halo1.activeSelf);

		// Press taps the Gear button, and the 40 frames (0.8 s) give the shift time to finish
		// before W is expected to drive in reverse.
		Press(Centre(buttons, "Gear"));
		Run(40);
		Key(KeyCode.W);
		Assert.True(car.FL.motorTorque < 0);
	}

	[Fact]
	public void CanControlScriptSteersWithTheWheel()
	{
		CanControlScript car = Driving();
		Assert.True(Shows("texture", "steering wheel"));
		Assert.True(Shows("texture", "redcolor"));
		// A drag from (185, 300) to (300, 164) turns the drawn wheel, and both front wheels must
		// follow with the same angle.
		Engine.MousePosition = new Vector3(185, 300, 0);
		Engine.MouseHeld = true;
		Run(1);
		Engine.MousePosition = new Vector3(300, 164, 0);
		Run(2);
		Assert.True(car.FL.steerAngle > 3);
		Assert.Equal(car.FL.steerAngle, car.FR.steerAngle);
	}

	[Fact]
	public void CanControlScriptEndsTheGameFiveSecondsAfterSevenCrashes()
	{
		NewGameManager game = Level(2);
		Key(KeyCode.M);
		Hits("Wall", 7);
		Assert.Contains("truck_crash", Engine.Played);
		// 240 frames after the seventh crash are 4.8 s, still short of the five-second delay; 20
		// more bring it to 5.2 s, when the game must be over.
		Run(240);
		Assert.False(game.gameover_bool);
		Run(20);
		Assert.True(game.gameover_bool);
	}

	[Fact]
	public void CanControlScriptSparesCityTerrainOnLevelOneAndIgnoreCollision()
	{
		NewGameManager game = Level(1);
		Key(KeyCode.M);
		Hits("CityTerrain", 7);
		// The wall is retagged before its hits, so these crashes count as IgnoreCollision ones;
		// 300 frames (6 s) then pass the delay with no game over.
		GameObject.Find("Wall").tag = "IgnoreCollision";
		Hits("Wall", 7);
		Run(300);
		Assert.False(game.gameover_bool);

		// On level 2 the same seven CityTerrain hits do end the game, so the exception holds only
		// on level 1.
		game = Level(2);
		Key(KeyCode.M);
		Hits("CityTerrain", 7);
		Run(300);
		Assert.True(game.gameover_bool);
	}

	[Fact]
	public void NewGameManagerCountsDownFromTheModesTimeAfterTheObjective()
	{
		NewGameManager game = Level(1);
		Run(100);
		Assert.True(Shows("label", "Mission Objective"));
		Key(KeyCode.M);
		Run(1);
		// The label reads one second under the limit once time has run, so 02:59 means three
		// minutes in mode 0 and 00:59 means one minute in mode 1.
		Assert.True(Shows("label", "02:59"));
		Level(1, 1);
		Key(KeyCode.M);
		Run(1);
		Assert.True(Shows("label", "00:59"));
	}

	[Fact]
	public void NewGameManagerClearsAndMovesToTheNextLevel()
	{
		Level(1);
		Key(KeyCode.C);
		Assert.True(Shows("button", "next"));
		// Clearing level 1 in mode 0 is recorded under amateurlevel_cleared; mode 1 uses
		// prolevel_cleared.
		Assert.Equal(1, PlayerPrefs.GetInt("amateurlevel_cleared"));
		Key(KeyCode.N);
		Assert.Equal(2, PlayerPrefs.GetInt("loadlevel"));
		Assert.Equal("Level_2", Application.loadedLevelName);

		// Level 12 has no next button, so its clear screen offers more games, restart and menu
		// instead.
		Level(12);
		Key(KeyCode.C);
		Run(10);
		Assert.True(Shows("button", "more games") && Shows("button", "restart") && Shows("button", "menu"));
		Key(KeyCode.M);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void NewGameManagerEndsOnGAndOnTime()
	{
		NewGameManager game = Level(1);
		Key(KeyCode.G);
		Assert.True(game.gameover_bool);
		Assert.True(Shows("button", "game over"));
		game = Level(1, 1);
		Key(KeyCode.M);
		// Mode 1 allows 60 s, which is 3000 frames: 2990 frames after the objective stay short of
		// it, and 20 more pass it, stopping time.
		Run(2990);
		Assert.False(game.gameover_bool);
		Run(20);
		Assert.True(game.gameover_bool);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void NewGameManagerPausesResumesAndReloads()
	{
		NewGameManager game = Level(3);
		Key(KeyCode.M);
		Key(KeyCode.Escape);
		Assert.True(game.pause_bool);
		Assert.True(Shows("button", "paused"));
		Assert.Equal(0, Time.timeScale);
		Key(KeyCode.R);
		Assert.False(game.pause_bool);
		Assert.Equal(1, Time.timeScale);
		Key(KeyCode.Escape);
		Key(KeyCode.L);
		// A reload builds a new manager, so the one found must not be the object held from before.
		Assert.NotSame(game, GameObject.Find("gameplay_manager").GetComponent<NewGameManager>());
		Assert.Equal("Level_3", Application.loadedLevelName);
	}

	[Fact]
	public void NewGameManagerUnlocksOnlyFromThePreviousLevelOfItsMode()
	{
		Level(1);
		Key(KeyCode.C);
		Level(3);
		Key(KeyCode.C);
		// Clearing level 3 while only level 1 is recorded leaves the record at 1; each mode's
		// record rises only from the level just before.
		Assert.Equal(1, PlayerPrefs.GetInt("amateurlevel_cleared"));
		Level(1, 1);
		Key(KeyCode.C);
		Assert.Equal(1, PlayerPrefs.GetInt("prolevel_cleared"));
		Level(2, 1);
		Key(KeyCode.C);
		Assert.Equal(2, PlayerPrefs.GetInt("prolevel_cleared"));
	}

	[Theory]
	[InlineData(7, 1, "04:29")]
	[InlineData(9, 0, "07:04")]
	public void NewGameManagerTimesEachLevelByMode(int level, int mode, string shown)
	{
		Level(level, mode);
		Key(KeyCode.M);
		Run(1);
		Assert.True(Shows("label", shown));
	}

	[Fact]
	public void GameplayManagerSpawnsClearsAndMovesOn()
	{
		GameObject prefab = new GameObject("level one");
		prefab.SetActive(false);
		// Mode 1 is set before the manager's first frame, so its clear is saved under
		// prolevel_cleared.
		PlayerPrefs.SetInt("Mode", 1);
		StartGameplayManager(prefab);
		Assert.NotNull(GameObject.Find("level one(Clone)"));
		Assert.Equal(0, Time.timeScale);
		Key(KeyCode.M);
		Assert.False(gameplay_manager.mission_objective);
		Assert.Equal(1, Time.timeScale);
		Key(KeyCode.C);
		Assert.Equal(1, PlayerPrefs.GetInt("prolevel_cleared"));
		Key(KeyCode.N);
		Assert.Equal(2, PlayerPrefs.GetInt("loadlevel"));
		Assert.Equal(2, Application.loadedLevel);

		// Replaying level 1 after level 3 was cleared keeps 3.
		Engine.Reset();
		// Only Engine.Reset is called here, not PlayerPrefs.DeleteAll.
		PlayerPrefs.SetInt("prolevel_cleared", 3);
		StartGameplayManager(prefab);
		Key(KeyCode.C);
		Assert.Equal(3, PlayerPrefs.GetInt("prolevel_cleared"));
	}

	/// <summary>
	/// The fields are set before Run(1), so the manager's first frame already sees the skin, the
	/// prefab and loadlevel 1.
	/// </summary>
	static void StartGameplayManager(GameObject level1_prefab)
	{
		gameplay_manager game = With<gameplay_manager>("manager").GetComponent<gameplay_manager>();
		game.gameplay_skin = Scenes.Skin(11);
		game.level1_prefab = level1_prefab;
		PlayerPrefs.SetInt("loadlevel", 1);
		Run(1);
	}

	[Fact]
	public void LevelcompleteClearsTheLevelWhenTheTruckStays()
	{
		NewGameManager game = Level(1);
		Key(KeyCode.M);
		Program.Trigger("Parking", "Truck", "OnTriggerEnter");
		Assert.Contains("reached", Engine.Played);
		Run(300);
		// After 300 frames (6 s) in the zone the parking bar reads 1.2, checked to one decimal
		// place.
		Assert.Equal(1.2f, GameObject.Find("parking bar").GetComponent<UnityEngine.UI.Image>().fillAmount, 1);
		Assert.Contains("Handheld vibrated", Engine.Printed);
		Assert.False(GameObject.Find("Truck").GetComponent<CanControlScript>().enabled);
		Assert.True(game.level_clear_bool);
	}

	[Fact]
	public void LevelcompleteCountsOnlyTheTrailerOnLevelFourAndResetsWhenItLeaves()
	{
		Level(4);
		Key(KeyCode.M);
		Program.Trigger("Parking", "Truck", "OnTriggerEnter");
		Run(100);
		// On level 4 the truck alone does not start the static timer; only the Trailer does, and
		// leaving the zone sets it back to 0.
		Assert.Equal(0, levelcomplete.timer);
		Program.Trigger("Parking", "Trailer", "OnTriggerEnter");
		Run(100);
		Assert.True(levelcomplete.timer > 0);
		Program.Trigger("Parking", "Trailer", "OnTriggerExit");
		Run(1);
		Assert.Equal(0, levelcomplete.timer);

		// Level 2 counts the truck itself, and its exit also resets the timer.
		Level(2);
		Key(KeyCode.M);
		Program.Trigger("Parking", "Truck", "OnTriggerEnter");
		Run(100);
		Program.Trigger("Parking", "Truck", "OnTriggerExit");
		Run(1);
		Assert.Equal(0, levelcomplete.timer);
	}

	[Fact]
	public void MenuOpensLevelsPerModeAndLockedButtonsDoNothing()
	{
		// With three pro levels cleared, the pro list shows up to level 4 and no further.
		PlayerPrefs.SetInt("prolevel_cleared", 3);
		Engine.LoadLevel(1);
		Run(1);
		// The first play leads to the truck choice; the second opens the mode buttons.
		Click("play");
		Click("play");
		Click("pro");
		Assert.True(Shows("button", "level 4"));
		Assert.False(Shows("button", "level 5"));
		Click("back");
		Click("amateur");
		Assert.False(Shows("button", "level 2"));
		// A locked level gives no start button; an open one does.
		Click("locked");
		Assert.False(Shows("button", "start"));
		Click("level 1");
		Assert.True(Shows("button", "start"));
	}
}
