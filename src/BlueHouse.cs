/*
 * Runs an intro on a house-choice screen: a fairy and a Text object tween in, Text's arrival adds
 * DownArrowEffect to both, and 4 s later activeHouse tweens them away and unlocks the brownHouse
 * and blueHouse buttons. When Text's exit tween ends, Adds calls the AdsManager interstitial. Each
 * nextScene_ method waits 0.7 s and then loads makeup_scene or dress. Objects are looked up by
 * name on every use, so a missing name throws NullReferenceException.
 */
using UnityEngine;

public class BlueHouse : MonoBehaviour
{
	void Start ()
	{
		iTween.MoveTo (GameObject.Find ("fairy"), iTween.Hash ("x", -1.778654f, "y", -0.2584136f,
			"time", 1.0f, "easetype", iTween.EaseType.spring, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
		// Text starts after a 1 s delay and runs 1 s, so nameefect fires at about 2 s, activeHouse
		// at 6 s and Adds at 9 s.
		iTween.MoveTo (GameObject.Find ("Text"), iTween.Hash ("x", 1.49f, "y", 1.78f, "delay", 1f,
			"time", 1.0f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "nameefect", "oncompletetarget", this.gameObject));
		GameObject.Find ("orangeHouse").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0.5f);
		// Both buttons stay locked until activeHouse; orangeHouse is only dimmed to alpha 0.5, and
		// its button is not touched here.
		GameObject.Find ("brownHouse").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("blueHouse").GetComponent<tk2dButton> ().enabled = false;
	}

	void nameefect ()
	{
		GameObject.Find ("Text").AddComponent<DownArrowEffect> ();
		GameObject.Find ("fairy").AddComponent<DownArrowEffect> ();
		Invoke ("activeHouse", 4f);
	}

	public void activeHouse ()
	{
		iTween.MoveTo (GameObject.Find ("fairy"), iTween.Hash ("x", -7.46f, "y", 6.34f, "time", 1.0f, "easetype", iTween.EaseType.spring,
			"oncomplete", string.Empty, "oncompletetarget", this.gameObject));
		iTween.MoveTo (GameObject.Find ("Text"), iTween.Hash ("x", -8.13f, "y", -6.74f, "time", 3.0f, "easetype", iTween.EaseType.spring,
			"oncomplete", "Adds", "oncompletetarget", this.gameObject));
		GameObject.Find ("blueHouse").AddComponent<niddle> ();
		GameObject.Find ("brownHouse").AddComponent<jellyeffect> ();
		GameObject.Find ("brownHouse").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("blueHouse").GetComponent<tk2dButton> ().enabled = true;
	}

	void Adds ()
	{
		AdsManager.Instance.Show_AdmobInterstitial ();
	}

	public void nextScene_makeUP ()
	{
		Invoke ("moveTonextScene", 0.7f);
	}

	public void nextScene_dress ()
	{
		Invoke ("moveToDress", 0.7f);
	}

	public void moveTonextScene ()
	{
		Application.LoadLevel ("makeup_scene");
	}

	public void moveToDress ()
	{
		Application.LoadLevel ("dress");
	}

	void Update ()
	{
	
	}
}
