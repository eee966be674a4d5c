/*
 * Tweens the logo in, then the play button 1.5 s later; when the button lands, nameefect adds
 * DownArrowEffect to the logo and niddle to the button.
 */
using UnityEngine;

public class MainTitle : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	  StartMainTitleObjects();
	}


	public           void StartMainTitleObjects()
	{
		iTween.MoveTo(GameObject.Find("logo"),iTween.Hash("x",-0.4746158f,"y",1.866971f,
		                                              "time",1.0f,"easetype",iTween.EaseType.easeOutBack,"oncomplete",string.Empty,"oncompletetarget",this.gameObject));
		iTween.MoveTo(GameObject.Find("playButton"),iTween.Hash("x",1.75f,"y",-.54f,"delay",1.5f,
		                                              "time",1.0f,"easetype",iTween.EaseType.easeOutBack,"oncomplete","nameefect","oncompletetarget",this.gameObject));
	
	}

	void          nameefect()
	{
		GameObject.Find ("logo").AddComponent<DownArrowEffect> ();
		GameObject.Find ("playButton").AddComponent<niddle> ();
	}

	public void nextScene()
	{  
		// The sound object outlives the load into selection; Last_scene.GoToHome destroys it
		// before returning to mainTitle.
		DontDestroyOnLoad (GameObject.Find ("BG Sound (1)"));
		Application.LoadLevel ("selection");
	}
	// Update is called once per frame
	void Update ()
	{
	
	}
}
