using UnityEngine;
using GoogleMobileAds.Api;

public class Splash : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		// Shows the splash for 3 s, then loads mainTitle.
		Invoke ("startGame", 3f);
	}
	
	public void         startGame()
	{
		Application.LoadLevel ("mainTitle");
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
