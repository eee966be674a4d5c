/*
 * Runs the closing screen: a pair of wing frames flip every 0.4 s, and after 4 s the replay and
 * home buttons tween in, gaining niddle half a second later. Either button waits 0.8 s, destroys
 * the objects earlier scenes kept with DontDestroyOnLoad, then loads mainTitle or selection.
 */
using UnityEngine;

public class Last_scene : MonoBehaviour
{
	public             GameObject[]    leftWing;

	public             GameObject[] rightWing;

	private            int index;

	/// <summary>
	/// Starts false, so the first wing call shows frame 1 of each wing and hides frame 0; each
	/// array needs at least two elements.
	/// </summary>
	private bool canEnable;

	// Use this for initialization
	void Start ()
	{
		Invoke ("StartSceneObjects", 4f);
		Invoke ("btnEffects", 4.5f);
		InvokeRepeating("wing",0f,0.4f);
	}


	public void          wing()
	{
		leftWing[0].SetActive(canEnable);
		leftWing[1].SetActive(!canEnable);
		rightWing[0].SetActive(canEnable);
		rightWing[1].SetActive(!canEnable);
		
		canEnable=!canEnable;
	}

	public           void StartSceneObjects()
	{
		iTween.MoveTo (GameObject.Find ("replayBtn"), iTween.Hash ("x", -3.941634f, "y", .5118029f,
			"time", 1.0f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "nameefect", "oncompletetarget", this.gameObject));
		iTween.MoveTo (GameObject.Find ("homeBtn"), iTween.Hash ("x", -2.99419f, "y", -0.7442435f, "delay", 1f,
			"time", 1.0f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "nameefect", "oncompletetarget", this.gameObject));
	}

	public             void btnEffects()
	{
		GameObject.Find ("replayBtn").AddComponent<niddle> ();
		GameObject.Find ("homeBtn").AddComponent<niddle> ();
	}
	
	public             void home()
	{
		Invoke ("GoToHome", 0.8f);
	}
	
	public             void replay()
	{
		Invoke ("goToFirstLevel", 0.8f);
	}
	
	
	public             void GoToHome()
	{
		Destroy (GameObject.Find ("doll"));
		Destroy (GameObject.Find ("closeEyes"));
		Destroy (GameObject.Find ("Dressing"));
		Destroy (GameObject.Find ("rightGrid"));
		Destroy (GameObject.Find ("leftGrid"));
		// Only the home path drops the kept background sound object; replay leaves it alive
		// through the load of selection.
		Destroy (GameObject.Find ("BG Sound (1)"));
		Application.LoadLevel ("mainTitle");
	}


	public void goToFirstLevel()
	{
		
		Destroy (GameObject.Find ("doll"));
		Destroy (GameObject.Find ("closeEyes"));
		Destroy (GameObject.Find ("Dressing"));
		Destroy (GameObject.Find ("rightGrid"));
		Destroy (GameObject.Find ("leftGrid"));
		Application.LoadLevel ("selection");
	}
	// Update is called once per frame
	void Update ()
	{
	
	}
}
