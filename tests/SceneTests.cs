/*
 * Drives each scene script through its flow. A test loads the level, builds with N the named
 * objects the script looks up, steps frames and calls the button and drop handlers by hand. It
 * then checks visibility, enabled buttons, positions, interstitial counts and which objects
 * survive the next load. The helpers read state through GameObject.Find, so they see only objects
 * active in the hierarchy.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each scene script's job. A test does the engine's part: it builds the objects the script looks up,
/// runs the frames and calls the handlers a scene's buttons and drops are wired to.
/// </summary>
public class SceneTests
{
	public SceneTests ()
	{
		PlayerLoop.Reset ();
	}

	/// <summary>
	/// Builds a named object with a sprite, a button and a collider, under parent if given.
	/// </summary>
	static GameObject N (string name, GameObject parent = null)
	{
		// Every object gets a sprite, a button and a collider, so any of these that a script
		// fetches exists. A parent only groups objects for activity and destruction, since child
		// positions do not follow it.
		GameObject gameObject = new GameObject (name);
		gameObject.AddComponent<tk2dSprite> ();
		gameObject.AddComponent<tk2dButton> ();
		gameObject.AddComponent<BoxCollider> ();
		if (parent != null)
			gameObject.transform.SetParent (parent.transform);
		return gameObject;
	}

	/// <summary>
	/// Builds count objects named name plus a number from first.
	/// </summary>
	static GameObject[] N (string name, int first, int count = 5, GameObject parent = null)
	{
		// For example, N ("brush", 0, 5, blush) builds brush0 to brush4 under blush, and N
		// ("Blesh", 1) builds Blesh1 to Blesh5 at the root.
		return Enumerable.Range (first, count).Select (i => N (name + i, parent)).ToArray ();
	}

	static float Alpha (string name)
	{
		// Throws when the object is destroyed or inactive in the hierarchy, since Find then
		// returns null.
		return GameObject.Find (name).GetComponent<tk2dSprite> ().color.a;
	}

	static bool Button (string name)
	{
		return GameObject.Find (name).GetComponent<tk2dButton> ().enabled;
	}

	/// <summary>
	/// Runs seconds of frames and counts the interstitials shown in them.
	/// </summary>
	static int Interstitials (float seconds)
	{
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		PlayerLoop.Run (seconds);
		// Each Show of the ad class prints this phrase once, so the number of pieces minus one is
		// the count; output stays redirected afterwards.
		return output.ToString ().Split ("Showing the interstitial").Length - 1;
	}

	static string[] Active (GameObject[] row)
	{
		// Reads each object's own flag, so a child counts as active even while its parent is
		// hidden.
		return row.Where (o => o.activeSelf).Select (o => o.name).ToArray ();
	}

	static void Houses ()
	{
		foreach (string name in new[] { "fairy", "Text", "blueHouse", "orangeHouse", "brownHouse" })
			N (name);
	}

	/// <summary>
	/// Asserts that level is loaded once seconds have passed, and not 0.1 s before.
	/// </summary>
	static void AssertLoadsAfter (float seconds, string level)
	{
		// For 0.7 s, 0.6 s of frames must leave the level as it was, and the next 0.1 s must bring
		// the new one.
		string before = Application.loadedLevelName;
		PlayerLoop.Run (seconds - 0.1f);
		Assert.Equal (before, Application.loadedLevelName);
		PlayerLoop.Run (0.1f);
		Assert.Equal (level, Application.loadedLevelName);
	}

	/// <summary>
	/// The exact mid-flight position is what the iTween easing gives after 1 s, so a change to the
	/// tween's delay, time, target or ease type moves it.
	/// </summary>
	[Fact]
	public void MainTitle_flies_in_the_logo_and_play_button_and_keeps_the_music_into_selection ()
	{
		Application.LoadLevel ("mainTitle");
		GameObject logo = N ("logo"), playButton = N ("playButton"), music = N ("BG Sound (1)");
		MainTitle title = N ("mainTitle").AddComponent<MainTitle> ();
		PlayerLoop.Run (1f);
		Assert.Equal (new Vector3 (-0.4746158f, 1.866971f, 0f), logo.transform.position);
		PlayerLoop.Run (1.5f);
		Assert.Equal (new Vector3 (1.75f, -0.54f, 0f), playButton.transform.position);
		Assert.NotNull (logo.GetComponent<DownArrowEffect> ());
		Assert.NotNull (playButton.GetComponent<niddle> ());
		title.nextScene ();
		Assert.Equal ("selection", Application.loadedLevelName);
		// The music is kept through the load while the logo is destroyed; == counts a destroyed
		// object as null.
		Assert.True (GameObject.Find ("BG Sound (1)") == music);
		Assert.True (logo == null);
	}

	[Fact]
	public void Selection1_opens_the_brown_house_after_6_seconds_and_shows_an_interstitial ()
	{
		Application.LoadLevel ("selection");
		Houses ();
		Selection1 scene = N ("selection").AddComponent<Selection1> ();
		PlayerLoop.Run (5.9f);
		// Until 6 s the other houses show at alpha 0.7 and the brown house's button is off; it
		// turns on within the next 0.2 s.
		Assert.Equal (0.7f, Alpha ("blueHouse"));
		Assert.Equal (0.7f, Alpha ("orangeHouse"));
		Assert.False (Button ("brownHouse"));
		PlayerLoop.Run (0.2f);
		Assert.True (Button ("brownHouse"));
		Assert.NotNull (GameObject.Find ("brownHouse").GetComponent<jellyeffect> ());
		Assert.Equal (1, Interstitials (10f));
		scene.nextScene_makeUP ();
		AssertLoadsAfter (0.7f, "makeup_scene");
	}

	[Fact]
	public void MakeUp_runs_the_blush_eye_shadow_and_lipstick_steps_then_loads_selection_1 ()
	{
		Application.LoadLevel ("makeup_scene");
		makeUp scene = N ("makeup").AddComponent<makeUp> ();
		GameObject blush = N ("blush"), eyeShade = N ("eyeShade"), lipStick = N ("lipStick");
		// Blesh1 to Blesh5 are roots found by name, and after the first frame all of them are
		// hidden at alpha 0.
		N ("Blesh", 1);
		scene.brushOnTable = N ("brush", 0, 5, blush);
		scene.BleshElements = new[] { blush };
		scene.nextButton = N ("nextButton");
		scene.ActiveEyeShade = eyeShade;
		// Starts hidden, so the shade objects under it stay out of Find's reach until
		// deactiveBlesh turns it on.
		eyeShade.SetActive (false);
		N ("shade", 1, 5, eyeShade);
		scene.eyeShadeOnGrid = N ("Ebrush", 0, 5, eyeShade);
		scene.EyeShadeElements = new[] { eyeShade };
		scene.nextButton1 = N ("nextButton1");
		scene.ActiveLipStick = lipStick;
		lipStick.SetActive (false);
		N ("lip", 0, 5, lipStick);
		scene.lipStickOnGrid = N ("lipPen", 0, 5, lipStick);
		scene.moveToDressBtn = N ("moveToDressBtn");
		PlayerLoop.Run (0.02f);
		Assert.All (Enumerable.Range (1, 5), i => Assert.Equal (0f, Alpha ("Blesh" + i)));

		// The choice handlers count from 1: 2 shows brush1 here, while 1 shows Ebrush0 and 5 shows
		// lipPen4 below.
		scene.BleshOnActive (2);
		Assert.Equal (new[] { "brush1" }, Active (scene.brushOnTable));
		GameObject brush = GameObject.Find ("brush1");
		Assert.NotNull (brush.GetComponent<dg> ());
		Assert.NotNull (brush.GetComponent<jellyeffect> ());
		Assert.Equal (new Vector3 (1.7f, 1f, 1f), brush.GetComponent<BoxCollider> ().size);
		Assert.False (scene.nextButton.activeSelf);
		// Each step's next button appears only when this follow-up handler runs, and the
		// deactivate handler then hides the finished group and shows the next one.
		scene.eyeShade ();
		Assert.True (scene.nextButton.activeSelf);
		scene.deactiveBlesh ();
		Assert.False (blush.activeSelf);
		Assert.True (eyeShade.activeSelf);
		Assert.All (Enumerable.Range (1, 5), i => Assert.Equal (0f, Alpha ("shade" + i)));

		scene.eyeShadeActive (1);
		Assert.Equal (new[] { "Ebrush0" }, Active (scene.eyeShadeOnGrid));
		Assert.NotNull (GameObject.Find ("Ebrush0").GetComponent<dg> ());
		Assert.False (scene.nextButton1.activeSelf);
		scene.lipstick ();
		Assert.True (scene.nextButton1.activeSelf);
		scene.deactiveEyeShade ();
		Assert.False (eyeShade.activeSelf);
		Assert.True (lipStick.activeSelf);
		Assert.All (Enumerable.Range (0, 5), i => Assert.Equal (0f, Alpha ("lip" + i)));

		scene.lipStickActive (5);
		Assert.Equal (new[] { "lipPen4" }, Active (scene.lipStickOnGrid));
		Assert.NotNull (GameObject.Find ("lipPen4").GetComponent<dg> ());
		Assert.False (scene.moveToDressBtn.activeSelf);
		scene.moveToDressScene ();
		Assert.True (scene.moveToDressBtn.activeSelf);
		scene.nextLevel ();
		AssertLoadsAfter (0.7f, "selection 1");
	}

	[Fact]
	public void BlueHouse_opens_the_blue_and_brown_houses_after_6_seconds_and_goes_to_dress ()
	{
		Application.LoadLevel ("selection 1");
		Houses ();
		BlueHouse scene = N ("selection 1").AddComponent<BlueHouse> ();
		PlayerLoop.Run (5.9f);
		// Here the orange house stays at alpha 0.5, while the blue and brown houses open together
		// at 6 s.
		Assert.Equal (0.5f, Alpha ("orangeHouse"));
		Assert.False (Button ("blueHouse") || Button ("brownHouse"));
		PlayerLoop.Run (0.2f);
		Assert.True (Button ("blueHouse") && Button ("brownHouse"));
		Assert.NotNull (GameObject.Find ("blueHouse").GetComponent<niddle> ());
		Assert.NotNull (GameObject.Find ("brownHouse").GetComponent<jellyeffect> ());
		Assert.Equal (1, Interstitials (10f));
		scene.nextScene_dress ();
		AssertLoadsAfter (0.7f, "dress");
	}

	/// <summary>
	/// The dress scene: the doll with its dresses and hairs under it, the grids and buttons.
	/// </summary>
	static Dress DressScene ()
	{
		Application.LoadLevel ("dress");
		Dress scene = N ("dressScene").AddComponent<Dress> ();
		GameObject doll = N ("doll");
		N ("closeEyes").AddComponent<BlinkEffect> ();
		scene.dressOnBody = N ("dress", 0, 5, doll);
		scene.hairOnHead = N ("hair", 0, 5, doll);
		scene.deactiveDress = N ("dresses");
		N ("Hdress", 1, 5, scene.deactiveDress);
		// ActiveHairs and hairObjects are one object, hidden at first so the Ghair children stay
		// out of Find's reach.
		scene.ActiveHairs = scene.hairObjects = N ("hairs");
		scene.ActiveHairs.SetActive (false);
		N ("Ghair", 0, 5, scene.ActiveHairs);
		scene.moveToHairBtn = N ("moveToHairBtn");
		scene.moveToShoesBtn = N ("moveToShoesBtn");
		N ("defaultDress").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		N ("DefaultHair");
		N ("rightGrid");
		return scene;
	}

	[Fact]
	public void Dress_picks_a_dress_and_hair_then_carries_the_doll_into_selection_2 ()
	{
		Dress scene = DressScene ();
		PlayerLoop.Run (0.02f);
		GameObject dress = GameObject.Find ("Hdress3");
		Assert.NotNull (dress.GetComponent<dg> ());
		// After one frame, the grid dress Hdress3 is draggable with a 0.7 by 2 by 1 collider.
		Assert.Equal (new Vector3 (0.7f, 2f, 1f), dress.GetComponent<BoxCollider> ().size);

		scene.dressDG (2);
		// Choice 2 turns on only dress1 on the doll but leaves it at alpha 0, and shows
		// defaultDress instead.
		Assert.Equal (new[] { "dress1" }, Active (scene.dressOnBody));
		Assert.Equal (0f, Alpha ("dress1"));
		Assert.Equal (1f, Alpha ("defaultDress"));
		Assert.False (scene.moveToHairBtn.activeSelf);
		scene.hairStep ();
		scene.deactiveDresses ();
		Assert.All (Enumerable.Range (0, 5), i => Assert.NotNull (GameObject.Find ("Ghair" + i).GetComponent<dg> ()));
		scene.hairChange (3);
		scene.shoesStep ();
		scene.deactiveHairs ();

		// No frames run after deactiveHairs, so the change to selection 2 happens inside the
		// handler calls above.
		Assert.Equal ("selection 2", Application.loadedLevelName);
		// The doll, dress1, hair2 and the eyes survive the load but hidden, the eyes without their
		// BlinkEffect; rightGrid, the grid dress and the Dress script are destroyed.
		Assert.All (new[] { "doll", "dress1", "hair2", "closeEyes" }, n => Assert.Equal (0f, Alpha (n)));
		Assert.True (GameObject.Find ("closeEyes").GetComponent<BlinkEffect> () == null);
		Assert.True (GameObject.Find ("rightGrid") == null && dress == null && scene == null);
	}

	[Fact]
	public void BrownHouse_keeps_the_doll_into_the_shoes_scene_and_drops_it_for_the_dress_scene ()
	{
		Application.LoadLevel ("selection 2");
		GameObject doll = N ("doll");
		UnityEngine.Object.DontDestroyOnLoad (doll);
		Houses ();
		N ("moveToShoesBtn");
		BrownHouse scene = N ("selection 2").AddComponent<BrownHouse> ();
		PlayerLoop.Run (5.9f);
		Assert.False (Button ("blueHouse") || Button ("orangeHouse") || Button ("brownHouse") || Button ("moveToShoesBtn"));
		PlayerLoop.Run (0.2f);
		Assert.True (Button ("blueHouse") && Button ("orangeHouse") && Button ("brownHouse"));
		Assert.False (Button ("moveToShoesBtn"));
		Assert.Equal (1, Interstitials (10f));
		scene.nextScene_Shoes ();
		AssertLoadsAfter (0.7f, "dress 1");
		Assert.True (GameObject.Find ("doll") == doll);

		// The second pass reuses the doll kept from the first. It is gone once the dress path has
		// loaded, which a level load alone would not do to a kept object.
		Application.LoadLevel ("selection 2");
		Houses ();
		N ("moveToShoesBtn");
		scene = N ("selection 2").AddComponent<BrownHouse> ();
		PlayerLoop.Run (6.1f);
		Assert.True (Button ("blueHouse"));
		scene.nextScene_dress ();
		AssertLoadsAfter (0.7f, "dress");
		Assert.True (doll == null);
	}

	[Fact]
	public void ShoesAndWings_shows_the_chosen_dress_again_and_carries_the_doll_into_lastScene ()
	{
		// Runs the dress flow first, so the doll, dress1, hair2 and closeEyes come in hidden, as
		// the previous test shows.
		Dress dress = DressScene ();
		PlayerLoop.Run (0.02f);
		dress.dressDG (2);
		dress.hairChange (3);
		dress.shoesStep ();
		dress.deactiveHairs ();
		Application.LoadLevel ("dress 1");
		ShoesAndWings scene = N ("shoesScene").AddComponent<ShoesAndWings> ();
		scene.rightGrid = N ("rightGrid");
		N ("leftGrid");
		N ("moveToShoesBtn");
		scene.ActiveShoes = scene.deactiveShoe = N ("shoes");
		scene.ActiveShoes.SetActive (false);
		N ("GShoes", 0, 5, scene.ActiveShoes);
		scene.ShoesOnLegs = N ("Shoes", 0);
		scene.moveToWingsBtn = N ("moveToWingsBtn");
		scene.ActiveWings = N ("wingsGrid");
		scene.ActiveWings.SetActive (false);
		N ("Gwings", 0, 5, scene.ActiveWings);
		scene.WingsOnGrid = N ("wings", 0);
		scene.moveToNextSceneBtn = N ("moveToNextSceneBtn");
		PlayerLoop.Run (0.02f);
		// After one frame, the carried doll, dress1 and hair2 show again and closeEyes has a
		// BlinkEffect again, while this scene's rightGrid is hidden.
		Assert.Equal (new[] { 1f, 1f, 1f, 0f }, new[] { "doll", "dress1", "hair2", "rightGrid" }.Select (Alpha));
		Assert.NotNull (GameObject.Find ("closeEyes").GetComponent<BlinkEffect> ());
		Assert.All (Enumerable.Range (0, 5), i => Assert.NotNull (GameObject.Find ("GShoes" + i).GetComponent<dg> ()));

		scene.shoesChange (1);
		scene.wingsStep ();
		scene.deactiveShoes ();
		Assert.All (Enumerable.Range (0, 5), i => Assert.NotNull (GameObject.Find ("Gwings" + i).GetComponent<dg> ()));
		scene.wingsChange (4);
		// These lead to lastScene 0.8 s later; the doll, the eyes and leftGrid survive that load,
		// but the scene's own script does not.
		scene.nextSceneBtn ();
		scene.next ();
		AssertLoadsAfter (0.8f, "lastScene");
		Assert.All (new[] { "doll", "closeEyes", "leftGrid" }, n => Assert.NotNull (GameObject.Find (n)));
		Assert.True (scene == null);
	}

	static Last_scene LastScene ()
	{
		Application.LoadLevel ("lastScene");
		UnityEngine.Object.DontDestroyOnLoad (N ("BG Sound (1)"));
		Last_scene scene = N ("lastScene").AddComponent<Last_scene> ();
		scene.leftWing = N ("leftWing", 0, 2);
		scene.rightWing = N ("rightWing", 0, 2);
		return scene;
	}

	[Fact]
	public void Last_scene_flaps_the_wings_flies_in_the_buttons_and_goes_home_or_replays ()
	{
		Last_scene scene = LastScene ();
		GameObject replay = N ("replayBtn"), home = N ("homeBtn");
		string[] carried = { "doll", "closeEyes", "Dressing", "rightGrid", "leftGrid" };
		foreach (string name in carried)
			UnityEngine.Object.DontDestroyOnLoad (N (name));
		// The clock after each run is 0.1 s, then 0.5, 0.9 and 1.3 s through the loop, then 4.0,
		// 4.3, 4.8 and 6.1 s; the wing checks fall at 0.1, 0.5 and 0.9 s.
		PlayerLoop.Run (0.1f);
		foreach (int shown in new[] { 1, 0, 1 }) {
			Assert.Equal (new[] { "leftWing" + shown, "rightWing" + shown }, Active (scene.leftWing.Concat (scene.rightWing).ToArray ()));
			PlayerLoop.Run (0.4f);
		}
		PlayerLoop.Run (2.7f);
		// N puts buttons at the origin. Replay is still there at 4.0 s and has moved by 4.3 s,
		// while home gets its niddle only between 4.3 and 4.8 s.
		Assert.Equal (new Vector3 (0f, 0f, 0f), replay.transform.position);
		PlayerLoop.Run (0.3f);
		Assert.NotEqual (new Vector3 (0f, 0f, 0f), replay.transform.position);
		Assert.Null (home.GetComponent<niddle> ());
		PlayerLoop.Run (0.5f);
		Assert.NotNull (replay.GetComponent<niddle> ());
		Assert.NotNull (home.GetComponent<niddle> ());
		PlayerLoop.Run (1.3f);
		// The exact end point at 6.1 s comes from the iTween easing, so a change to the move's
		// target, time or ease alters it.
		Assert.Equal (new Vector3 (-2.99419f, -0.7442435f, 0f), home.transform.position);

		// home destroys every carried object and the music despite DontDestroyOnLoad, which a
		// level load alone would not; replay below keeps the music.
		scene.home ();
		AssertLoadsAfter (0.8f, "mainTitle");
		Assert.All (carried.Append ("BG Sound (1)"), n => Assert.Null (GameObject.Find (n)));

		LastScene ().replay ();
		AssertLoadsAfter (0.8f, "selection");
		Assert.NotNull (GameObject.Find ("BG Sound (1)"));
	}

	[Fact]
	public void Wings_shows_one_frame_of_each_wing_in_turn_every_half_second ()
	{
		// No level is loaded here, and the checks at 0.1, 0.6 and 1.1 s expect frames 0, 1, 0, the
		// opposite start from lastScene's wings.
		Wings wings = N ("fairyWings").AddComponent<Wings> ();
		wings.leftWing = N ("leftWing", 0, 2);
		wings.rightWin = N ("rightWing", 0, 2);
		PlayerLoop.Run (0.1f);
		foreach (int shown in new[] { 0, 1, 0 }) {
			Assert.Equal (new[] { "leftWing" + shown, "rightWing" + shown }, Active (wings.leftWing.Concat (wings.rightWin).ToArray ()));
			PlayerLoop.Run (0.5f);
		}
	}
}
