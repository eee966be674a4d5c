/*
 * Checks the splash timing and the small effect, drag and ad scripts by driving the engine
 * directly. Objects are built by hand, frames advance through PlayerLoop.Run, pointer events
 * arrive by SendMessage, and console output is captured to see ads. The tests share one static
 * world, so each one starts from a reset and none run in parallel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// The start and the game's small scripts that only the engine calls.
/// </summary>
public class EngineScriptsTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so this reset of objects, pending Invokes and the
	/// clock runs before every test; loadedLevelName and Input.mousePosition carry over.
	/// </summary>
	public EngineScriptsTests ()
	{
		PlayerLoop.Reset ();
	}

	[Fact]
	public void Splash_loads_mainTitle_after_3_seconds ()
	{
		Application.LoadLevel ("splash");
		new GameObject ("splash").AddComponent<Splash> ();
		// Splitting at 2.9 s pins the level change to the last 0.1 s before 3 s.
		PlayerLoop.Run (2.9f);
		Assert.Equal ("splash", Application.loadedLevelName);
		PlayerLoop.Run (0.1f);
		Assert.Equal ("mainTitle", Application.loadedLevelName);
	}

	[Fact]
	public void Effects_move_turn_and_scale_their_object_and_keep_coming_back ()
	{
		Transform logo = new GameObject ("logo").AddComponent<DownArrowEffect> ().transform;
		Transform playButton = new GameObject ("playButton").AddComponent<niddle> ().transform;
		Transform house = new GameObject ("brownHouse").AddComponent<jellyeffect> ().transform;
		List<float> heights = new List<float> (), angles = new List<float> (), widths = new List<float> ();
		for (int i = 0; i < 150; i++) {
			PlayerLoop.Run (0.02f);
			heights.Add (logo.position.y);
			angles.Add (playButton.localEulerAngles.z);
			widths.Add (house.localScale.x);
		}
		AssertSwingsAround (heights, 0f);
		AssertSwingsAround (angles, 0f);
		AssertSwingsAround (widths, 1f);
		Assert.True (house.localScale.y < 1f == house.localScale.x > 1f);
	}

	static void AssertSwingsAround (List<float> values, float start)
	{
		float range = values.Max () - values.Min ();
		Assert.True (range > 0.05f);
		// From the third second on, some sample must come back within a tenth of the whole swing
		// of its start value, so the motion returns rather than drifting.
		Assert.Contains (values.Skip (100), v => Math.Abs (v - start) < range / 10f);
	}

	[Fact]
	public void BlinkEffect_shows_the_closed_eyes_for_a_moment_until_destroyed ()
	{
		GameObject closeEyes = new GameObject ("closeEyes");
		tk2dSprite eyes = closeEyes.AddComponent<tk2dSprite> ();
		eyes.color = new Color (1f, 1f, 1f, 0f);
		BlinkEffect blink = closeEyes.AddComponent<BlinkEffect> ();
		// Start runs in the first frame, so the first blink is due at 3 s and the eyes reopen 0.2
		// s later; at 3.1 s they are still shown.
		PlayerLoop.Run (3.1f);
		Assert.Equal (1f, eyes.color.a);
		PlayerLoop.Run (0.5f);
		Assert.Equal (0f, eyes.color.a);
		// Destroying the script also drops its repeating Invoke, so the blink due at 6 s never
		// fires.
		UnityEngine.Object.Destroy (blink);
		PlayerLoop.Run (2.5f);
		Assert.Equal (0f, eyes.color.a);
	}

	[Fact]
	public void Drag_follows_the_pointer_and_a_release_goes_back ()
	{
		GameObject brush = new GameObject ("brush0");
		brush.transform.position = new Vector3 (1f, 2f, 3f);
		brush.AddComponent<dg> ();
		brush.SendMessage ("OnMouseDown");
		Input.mousePosition = new Vector3 (4f, 5f, 0f);
		brush.SendMessage ("OnMouseDrag");
		Assert.Equal (new Vector3 (4f, 5f, 3f), brush.transform.position);
		brush.SendMessage ("OnMouseUp");
		Assert.Equal (new Vector3 (1f, 2f, 3f), brush.transform.position);
	}

	[Fact]
	public void AdsManager_shows_an_interstitial_and_prints_why_the_next_failed_to_load ()
	{
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		// The manager is built on this first read, because one from an earlier test was destroyed
		// by the reset and compares equal to null. Its Awake has already loaded with the default
		// id, so the empty id only makes the reload after the show fail.
		AdsManager.Instance.interstitialId = "";
		AdsManager.Instance.Show_AdmobInterstitial ();
		Assert.Contains ("Showing the interstitial of ca-app-pub-3940256099942544/1033173712", output.ToString ());
		Assert.Contains ("No ad unit id", output.ToString ());
		string shown = output.ToString ();
		// Nothing is loaded now, so this call neither shows nor prints anything.
		AdsManager.Instance.Show_AdmobInterstitial ();
		Assert.Equal (shown, output.ToString ());
	}
}
