/*
 * Plays the fairy-and-Text intro used by the house screens with only brownHouse in play: blueHouse
 * and orangeHouse are dimmed to alpha 0.7, and brownHouse's button is locked until activeHouse, 4
 * s after Text arrives, unlocks it and adds jellyeffect. Adds runs when Text's 3 s exit tween ends
 * and calls the AdsManager interstitial; nextScene_makeUP loads makeup_scene after 0.7 s.
 */
using UnityEngine;

public class Selection1 : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		iTween.MoveTo (GameObject.Find ("fairy"), iTween.Hash ("x", -1.778654f, "y", -0.2584136f,
			"time", 1.0f, "easetype", iTween.EaseType.spring, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
		iTween.MoveTo (GameObject.Find ("Text"), iTween.Hash ("x", 1.49f, "y", 1.78f, "delay", 1f,
			"time", 1.0f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "nameefect", "oncompletetarget", this.gameObject));
		GameObject.Find ("blueHouse").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0.7f);
		GameObject.Find ("orangeHouse").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0.7f);
		// Only brownHouse gets a button change; the blueHouse and orangeHouse buttons are neither
		// disabled nor enabled by this class.
		GameObject.Find ("brownHouse").GetComponent<tk2dButton> ().enabled = false;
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
		GameObject.Find ("brownHouse").AddComponent<jellyeffect> ();
		GameObject.Find ("brownHouse").GetComponent<tk2dButton> ().enabled = true;
	}

	void Adds ()
	{
		AdsManager.Instance.Show_AdmobInterstitial ();
	}

	public void nextScene_makeUP ()
	{
		Invoke ("moveTonextScene", 0.7f);
	}

	public void moveTonextScene ()
	{
		Application.LoadLevel ("makeup_scene");
	}

	void Update ()
	{
	
	}
}
