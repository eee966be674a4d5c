using UnityEngine;

public class Wings : MonoBehaviour
{
	public              GameObject[]            leftWing;
	public              GameObject[]            rightWin;
 	private             int                      index;

	// Use this for initialization
	void Start ()
	{
		InvokeRepeating("wing",0f,.5f);
	}

	/// <summary>
	/// Only ever activates: index cycles 0, 1, 0 every 0.5 s, and this method never deactivates
	/// either wing.
	/// </summary>
	public void          wing()
	{
		leftWing[index].SetActive(true);
		rightWin[index].SetActive(true);
		index++;
		if(index>1)index=0;

	}
	// Update is called once per frame
	void Update ()
	{
	
	}
}
