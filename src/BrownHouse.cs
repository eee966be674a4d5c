/*
 * Plays the same fairy-and-Text intro as BlueHouse, but locks all three house buttons and
 * moveToShoesBtn at start and unlocks only the three houses in activeHouse, which also adds niddle
 * to blueHouse and jellyeffect to brownHouse and orangeHouse. Each of the three nextScene_ methods
 * waits 0.7 s before loading makeup_scene, dress or dress 1.
 */
using UnityEngine;

public class BrownHouse : MonoBehaviour
{
 private bool flag=true;
	// Use this for initialization
	void Start ()
	{
		// Nothing in this class enables this button again.
		GameObject.Find ("moveToShoesBtn").GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("fairy"), iTween.Hash ("x", -1.778654f, "y", -0.2584136f,
			"time", 1.0f, "easetype", iTween.EaseType.spring, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
		iTween.MoveTo (GameObject.Find ("Text"), iTween.Hash ("x", 1.49f, "y", 1.78f, "delay", 1f,
			"time", 1.0f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "nameefect", "oncompletetarget", this.gameObject));
		GameObject.Find ("brownHouse").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("blueHouse").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("orangeHouse").GetComponent<tk2dButton> ().enabled = false;
	}

	void nameefect ()
	{
		GameObject.Find ("Text").AddComponent<DownArrowEffect> ();
		GameObject.Find ("fairy").AddComponent<DownArrowEffect> ();
		// Invoke finds activeHouse by name, so renaming the method without updating this string
		// stops the unlock.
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
		GameObject.Find ("orangeHouse").AddComponent<jellyeffect> ();
		GameObject.Find ("brownHouse").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("blueHouse").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("orangeHouse").GetComponent<tk2dButton> ().enabled = true;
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
		// Dress.deactiveHairs marks doll DontDestroyOnLoad; without this Destroy it would stay
		// alive in the next scene.
		Destroy(GameObject.Find("doll"));
		Application.LoadLevel ("makeup_scene");
	}

	public void moveToDress ()
	{
		Destroy(GameObject.Find("doll"));
		Application.LoadLevel ("dress");
	}

	public void nextScene_Shoes ()
	{
		Invoke ("moveToShoes", 0.7f);
	}

	public void moveToShoes ()
	{print("SHoes----");
		Application.LoadLevel ("dress 1");
	}

	void Update ()
	{
	
	}
}
