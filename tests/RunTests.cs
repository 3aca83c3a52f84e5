/*
 * Runs each start scene through Play's helpers and checks the run as a player sees it: a timed
 * countdown, lane changes and jumps from swipes or tilt, distance-based obstacles, speed and
 * score, pickups, crash and end screen, pause, audio, cameras, sky and ground. Most tests wait on
 * the game clock with "wait" commands or teleport the runner by setting Runner, then read object
 * visibility, positions, texts, sprites and saved prefs. Because Play deletes the prefs file in
 * its constructor, each test starts from empty saved values unless it calls Save first.
 */
using UnityEngine;
using Xunit;

public class RunTests : Play
{
	/// <summary>
	/// Pairs each scene with the suffix its script names carry, so n builds targets such as
	/// "Tilting1.AudioOnoff"; the plain scene uses an empty suffix, giving "Tilting.AudioOnoff".
	/// </summary>
	public static readonly TheoryData<string, string> runs = new TheoryData<string, string> {
		{ "StartScreen", "" }, { "StartScreen 1", "1" }, { "StartScreen 2", "2" }, { "StartScreen 3", "3" },
	};
	/// <summary>
	/// The same four scenes, for tests that click no scene-specific button.
	/// </summary>
	public static readonly TheoryData<string> scenes = new TheoryData<string> { "StartScreen", "StartScreen 1", "StartScreen 2", "StartScreen 3" };

	/// <summary>Loads the run scene and waits out its countdown; the runner then runs.</summary>
	static void Run (string scene)
	{
		Load (scene);
		// Six seconds clears the countdown, which, as the countdown test shows, ends after 5.5
		// seconds.
		Do ("wait 6");
	}

	[Theory, MemberData (nameof (runs))]
	public void CountdownThenTheRunnerRunsFasterWithDistance (string scene, string n)
	{
		Load (scene);
		// Texts read after each whole second: "3" appears for both of the first two seconds, and
		// the runner must stay at its start z of -85 throughout.
		string[] counts = { "3", "3", "2", "1", "Go!!" };
		for (int second = 0; second < 5; second++) {
			Do ("wait 1");
			Assert.Equal (counts[second], Text ("startcount"));
			Assert.False (Shown ("scroecanvas"));
			Assert.Equal (-85, Runner.z);
		}
		// At 5.5 seconds the count is hidden and the score canvas appears.
		Do ("wait 0.5");
		Assert.True (Shown ("scroecanvas"));
		Assert.False (Shown ("startcount"));
		float z = Runner.z;
		Do ("wait 1");
		// Right after the start the runner covers 15 units in one second, checked to one decimal
		// place.
		Assert.Equal (z + 15, Runner.z, 1);
		// Picks the mover class by suffix: "" gives auto, "3" gives auto3, and both "1" and "2"
		// give auto2.
		Component mover = Find ("character").GetComponent (typeof(auto).Assembly.GetType (n == "" ? "auto" : n == "3" ? "auto3" : "auto2"));
		Runner = new Vector3 (0, 10, 4001);
		Do ("wait 0.1");
		// Teleporting to z 4001 must raise the speed field to 18, and z 5001 raises it to 23.
		Assert.Equal (18f, mover.GetType ().GetField ("speed").GetValue (mover));
		Runner = new Vector3 (0, 10, 5001);
		Do ("wait 0.1");
		Assert.Equal (23f, mover.GetType ().GetField ("speed").GetValue (mover));
	}

	[Fact]
	public void SwipesChangeLaneJumpAndLand ()
	{
		Run ("StartScreen");
		Do ("swipe left");
		// From the middle lane, one left swipe reaches -3.8; a second left swipe leaves it there,
		// so lanes stop at the edge.
		Assert.Equal (-3.8f, Runner.x);
		Do ("swipe left");
		Assert.Equal (-3.8f, Runner.x);
		// From -3.8, right goes to 0, then 3.8, and the third right is ignored.
		Do ("swipe right", "swipe right", "swipe right");
		Assert.Equal (3.8f, Runner.x);
		Do ("swipe up");
		Assert.Equal (3.5f, Runner.y);
		// A jump lifts y to 3.5, slows time to 0.3, switches to cam3 and plays jump_pose.
		Assert.Equal (0.3f, Time.timeScale);
		Assert.True (Get<Camera> ("cam3").enabled && !Get<Camera> ("cam1").enabled);
		Assert.Equal ("jump_pose", Find ("character").animation.playing);
		Do ("wait 2.4");
		Assert.Equal (1.06f, Runner.y);
		Assert.Equal (1, Time.timeScale);
		Assert.True (Get<Camera> ("cam1").enabled && !Get<Camera> ("cam3").enabled);
		// A down swipe during a jump cuts it short: height, time scale and the run animation are
		// all back at once.
		Do ("swipe up", "swipe down");
		Assert.Equal (1.06f, Runner.y);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal ("run", Find ("character").animation.playing);
		// The scene without a suffix on "3" jumps differently: time slows to 0.5 and it lands at y
		// 0 after one second.
		Run ("StartScreen 3");
		Do ("swipe up");
		Assert.Equal (3.5f, Runner.y);
		Assert.Equal (0.5f, Time.timeScale);
		Do ("wait 1");
		Assert.Equal (0, Runner.y);
		Assert.Equal (1, Time.timeScale);
	}

	[Theory]
	[InlineData ("StartScreen 1")]
	[InlineData ("StartScreen 2")]
	[InlineData ("StartScreen 3")]
	public void TiltMovesTheRunnerWithinTheLanes (string scene)
	{
		Run (scene);
		// A tilt of 0.05 moves nothing after a full second.
		Do ("tilt 0.05", "wait 1");
		Assert.Equal (0, Runner.x);
		Do ("tilt 0.5");
		// A tilt of 0.5 moves x to 0.15 at once, before any wait, checked to three decimals.
		Assert.Equal (0.15f, Runner.x, 3);
		Do ("wait 1");
		// One more second of tilt reaches the 3.8 edge, and the opposite tilt for two seconds
		// reaches -3.8.
		Assert.Equal (3.8f, Runner.x);
		Do ("tilt -0.5", "wait 2");
		Assert.Equal (-3.8f, Runner.x);
	}

	[Theory, MemberData (nameof (scenes))]
	public void SwipeHintShowsOnlyNearTheStart (string scene)
	{
		Run (scene);
		Assert.True (Shown ("swappanel"));
		// Moving the runner to z -44 hides the swipe hint.
		Runner = new Vector3 (0, 10, -44);
		Do ("wait 0.1");
		Assert.False (Shown ("swappanel"));
	}

	[Theory, MemberData (nameof (scenes))]
	public void ObstaclesFollowTheDistanceBands (string scene)
	{
		// Load without the countdown, so the teleports below are read by the obstacle logic
		// straight away.
		Load (scene);
		string[] cars = { "car1", "car2", "car3", "car4", "car5", "car5a" };
		Do ("wait 0.1");
		Assert.All (cars, c => Assert.False (Shown (c)));
		Assert.True (Shown ("berrier1") && Shown ("berrier2") && !Shown ("berrier3") && !Shown ("berrier4"));
		Runner = new Vector3 (0, 10, 900);
		Do ("wait 0.1");
		// At z 900 the first two cars and berrier3 appear, car3 stays hidden, and berrier1 is gone
		// from the object list, so Find returns null.
		Assert.True (Shown ("car1") && Shown ("car2") && !Shown ("car3") && Shown ("berrier3") && Shown ("berrier1a"));
		Assert.Null (Find ("berrier1"));
		Runner = new Vector3 (0, 10, 1800);
		Do ("wait 0.1");
		Assert.True (Shown ("car3"));
		Runner = new Vector3 (0, 10, 2500);
		Do ("wait 0.1");
		Assert.All (cars, c => Assert.True (Shown (c)));
		Assert.Null (Find ("berrier2"));
		Runner = new Vector3 (0, 10, 3500);
		Do ("wait 1");
		Assert.Null (Find ("berrier3"));
		// After a second at z 3500, car1 sits between 15 units behind and 100 units ahead of the
		// runner.
		Assert.InRange (Find ("car1").transform.position.z, 3500 - 15, 3500 + 100);
		Runner = new Vector3 (0, 10, 4300);
		Do ("wait 0.1");
		// At z 4300, car4 and car5a are removed and berrier4 is shown.
		Assert.Null (Find ("car4"));
		Assert.Null (Find ("car5a"));
		Assert.True (Shown ("berrier4"));
	}

	[Theory, MemberData (nameof (runs))]
	public void CoinsCountAndSoundWhenTheAudioIsOn (string scene, string n)
	{
		Load (scene);
		// With empty prefs the first click turns audio on, so the diamond pickup below must play
		// the "aud" clip.
		Do ("wait 0.1", "click Tilting" + n + ".AudioOnoff");
		// Placing the runner on DiamondCenter collects it: coinscore goes to 1 and the diamond
		// hides.
		Runner = new Vector3 (0, 1.06f, -60);
		Do ("wait 0.1");
		Assert.Equal (1, PlayerPrefs.GetInt ("coinscore"));
		Assert.False (Shown ("DiamondCenter"));
		Assert.Equal ("aud", Get<AudioSource> ("DiamondCenter").playing.name);
		// The second click turns audio off, so Diamondright at x 3.7 is counted with no sound.
		Do ("click Tilting" + n + ".AudioOnoff");
		Runner = new Vector3 (3.7f, 1.06f, -50);
		Do ("wait 0.1");
		Assert.Equal (2, PlayerPrefs.GetInt ("coinscore"));
		Assert.Null (Get<AudioSource> ("Diamondright").playing);
	}

	[Theory, MemberData (nameof (scenes))]
	public void PassedPickupsComeBackAheadInTheirLane (string scene)
	{
		Load (scene);
		Do ("wait 0.1");
		// Hide coin1 by hand, then pass it: it must come back shown and ahead of the runner.
		Find ("coin1").active = false;
		Runner = new Vector3 (0, 10, -29);
		Do ("wait 0.1");
		Assert.True (Shown ("coin1"));
		// With the runner at z -29, coin1 returns 100 units ahead at 71, coin6 returns 200 ahead
		// at 171, and Diamondleft returns 150 ahead at 121, each in its side lane.
		Assert.Equal (new[] { 3.7f, 1, 71 }, new[] { Find ("coin1").transform.position.x, Find ("coin1").transform.position.y, Find ("coin1").transform.position.z });
		Assert.Equal (-3.7f, Find ("coin6").transform.position.x);
		Assert.Equal (171, Find ("coin6").transform.position.z);
		Assert.Equal (-3.7f, Find ("Diamondleft").transform.position.x);
		Assert.Equal (121, Find ("Diamondleft").transform.position.z);
	}

	[Theory, MemberData (nameof (scenes))]
	public void CrashEndsTheGame (string scene)
	{
		Run (scene);
		// An obstacle at z 39 in the middle lane ends the game: the end canvas replaces the score
		// canvas, time slows to 0.1 and endind is saved as 1.
		Runner = new Vector3 (0, 1.06f, 39);
		Do ("wait 0.1");
		Assert.True (Shown ("gameendcanvas"));
		Assert.False (Shown ("scroecanvas"));
		Assert.Equal (0.1f, Time.timeScale);
		Assert.Equal (1, PlayerPrefs.GetInt ("endind"));
		// After the crash, swipes and tilt no longer move the runner.
		Do ("swipe left", "tilt 1", "wait 1");
		Assert.Equal (0, Runner.x);
		// Time stays at 0.1 through 19 seconds of waiting and has stopped by 21.
		Do ("wait 18");
		Assert.Equal (0.1f, Time.timeScale);
		Do ("wait 2");
		Assert.Equal (0, Time.timeScale);
	}

	[Theory, MemberData (nameof (runs))]
	public void EndScreenShowsScoreAndLeadsHomeOrToReplay (string scene, string n)
	{
		Run (scene);
		// The coin count saved before the crash is what the end screen's cointext shows.
		Save ("coinscore", 4);
		Runner = new Vector3 (0, 1.06f, 39);
		Do ("wait 0.1");
		Assert.Equal ("" + PlayerPrefs.GetInt ("score"), Text ("mytext"));
		Assert.Equal ("4", Text ("cointext"));
		// Replay reloads the same scene; Home loads MainMenu.
		Do ("click GameEndScript" + n + ".Replay");
		Assert.Equal (scene, Application.loadedLevelName);
		Do ("click GameEndScript" + n + ".Home");
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void ScoreIsTheDistanceRunAndStopsAtTheCrash ()
	{
		Run ("StartScreen");
		Do ("wait 5");
		// Score is the whole-number distance from the start z of -85, and scoretext shows it.
		Assert.Equal ((int)(Runner.z + 85), PlayerPrefs.GetInt ("score"));
		Assert.Equal ("" + PlayerPrefs.GetInt ("score"), Text ("scoretext"));
		Do ("wait 3");
		Assert.True (Shown ("gameendcanvas"));
		int score = PlayerPrefs.GetInt ("score");
		// With no input the runner crashes on its own within eight seconds, having scored 120 to
		// 125.
		Assert.InRange (score, 120, 125);
		Do ("wait 5");
		Assert.Equal (score, PlayerPrefs.GetInt ("score"));
		Assert.Equal ("" + score, Text ("mytext"));
		// The high score, starting empty, takes the crash score.
		Assert.Equal (PlayerPrefs.GetInt ("score"), PlayerPrefs.GetInt ("Heighscore"));
	}

	[Theory, MemberData (nameof (runs))]
	public void PauseStopsTimeAndPlayResumes (string scene, string n)
	{
		Load (scene);
		// A Pause click at one second, still inside the countdown, shows no pause screen.
		Do ("wait 1", "click Tilting" + n + ".Pause");
		Assert.False (Shown ("pausescreencanvas"));
		Do ("wait 4.5", "click Tilting" + n + ".Pause");
		Assert.True (Shown ("pausescreencanvas"));
		Assert.False (Shown ("scroecanvas"));
		Assert.Equal (0, Time.timeScale);
		// Pausing stops time, hides the score canvas and sets the button sprite to Playprite2; the
		// runner's z then stays put for a waited second.
		Assert.Equal ("Playprite2", Sprite ("playpausebutton"));
		float z = Runner.z;
		Do ("wait 1");
		Assert.Equal (z, Runner.z);
		Do ("click Tilting" + n + ".Play");
		Assert.Equal (1, Time.timeScale);
		Assert.Equal ("Pauseprite", Sprite ("playpausebutton"));
		Assert.True (Shown ("scroecanvas"));
		// The PlayPuase button toggles on its own: one click pauses with Playprite2 on "button",
		// the next resumes with Pauseprite.
		Do ("click PlayPuase" + n + ".Play");
		Assert.Equal (0, Time.timeScale);
		Assert.Equal ("Playprite2", Sprite ("button"));
		Do ("click PlayPuase" + n + ".Play");
		Assert.Equal (1, Time.timeScale);
		Assert.Equal ("Pauseprite", Sprite ("button"));
	}

	[Theory, MemberData (nameof (runs))]
	public void AudioSwitchIsSavedAndRestoredAtTheNextRun (string scene, string n)
	{
		// A saved 1 in AudioOon makes the scene start with audio on and the manager playing "aud".
		Save ("AudioOon", 1);
		Load (scene);
		Do ("wait 0.1");
		Assert.Equal ("audioon", Sprite ("audiobutton"));
		Assert.Equal ("aud", Get<AudioSource> ("manager").playing.name);
		Do ("click Tilting" + n + ".AudioOnoff");
		Assert.Equal ("audioof", Sprite ("audiobutton"));
		Assert.Null (Get<AudioSource> ("manager").playing);
		// Turning audio off stops the manager and saves 0 for the next run.
		Assert.Equal (0, PlayerPrefs.GetInt ("AudioOon"));
	}

	[Theory, MemberData (nameof (runs))]
	public void CameraButtonsSwapTheFirstTwoCameras (string scene, string n)
	{
		Load (scene);
		// cameraChangeScript's button moves view from cam1 to cam2, and Tilting's button moves it
		// back.
		Do ("wait 0.1", "click cameraChangeScript" + n + ".changecam");
		Assert.True (!Get<Camera> ("cam1").enabled && Get<Camera> ("cam2").enabled);
		Do ("click Tilting" + n + ".changecam");
		Assert.True (Get<Camera> ("cam1").enabled && !Get<Camera> ("cam2").enabled);
	}

	[Theory, MemberData (nameof (scenes))]
	public void SkyTurnsFromNightToDayAndBack (string scene)
	{
		Load (scene);
		Do ("wait 0.1");
		// Reset the runner to the start so the sky timing depends only on waited time.
		Runner = new Vector3 (0, 10, -85);
		Assert.Equal ("nightsky", RenderSettings.skybox.name);
		Assert.Equal (0.5f, Get<Light> ("lgt").intensity);
		// At 30.5 seconds the sky is day with light 0.65; 21 seconds later it is night again with
		// light 0.5.
		Do ("wait 30.5");
		Assert.Equal ("daysky", RenderSettings.skybox.name);
		Assert.Equal (0.65f, Get<Light> ("lgt").intensity);
		Do ("wait 21");
		Assert.Equal ("nightsky", RenderSettings.skybox.name);
		Assert.Equal (0.5f, Get<Light> ("lgt").intensity);
	}

	[Theory, MemberData (nameof (scenes))]
	public void GroundLeapfrogsAhead (string scene)
	{
		Load (scene);
		// With the runner 220 units past the start, ground1 jumps to 390 past the start and
		// ground2 sits at 110.
		Runner = new Vector3 (0, 10, -85 + 220);
		Do ("wait 0.1");
		Assert.Equal (-85 + 390, Find ("ground1").transform.position.z);
		Assert.Equal (110, Find ("ground2").transform.position.z);
	}

	[Theory, MemberData (nameof (runs))]
	public void RestartReloadsTheRunAndMainmenuLeaves (string scene, string n)
	{
		Load (scene);
		// Restart reloads the same scene with the runner back at z -85; mainmenu then loads
		// MainMenu.
		Do ("wait 2", "click Tilting" + n + ".restart");
		Assert.Equal (scene, Application.loadedLevelName);
		Assert.Equal (-85, Runner.z);
		Do ("click Tilting" + n + ".mainmenu");
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}
}
