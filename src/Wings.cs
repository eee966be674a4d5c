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
	/// Shows frame index of each wing and hides the other: index cycles 0, 1, 0 every 0.5 s.
	/// </summary>
	public void          wing()
	{
		leftWing[index].SetActive(true);
		rightWin[index].SetActive(true);
		leftWing[1-index].SetActive(false);
		rightWin[1-index].SetActive(false);
		index++;
		if(index>1)index=0;

	}
	// Update is called once per frame
	void Update ()
	{
	
	}
}
