/*
 * Runs the dress-then-hair stage and records the choices for later scenes. Start publishes the
 * component as Instance and adds dg, jellyeffect and a resized collider to Hdress1 to Hdress5;
 * dressDG and hairChange show one chosen item and save its 0-based index in globeDress or
 * globeHair, which ShoesAndWings.Start reads. deactiveDresses swaps to the hair group, and
 * deactiveHairs hides the doll and the choices, keeps doll and closeEyes alive and loads selection
 * 2.
 */
using UnityEngine;

public class Dress : MonoBehaviour
{

	public int globeDress;
	public int globeHair;

	public GameObject moveToHairBtn;

	public GameObject[] dressOnBody;

	public GameObject deactiveDress;

	public GameObject ActiveHairs;

	public GameObject[]      hairOnHead;
	public GameObject        hairObjects;

	public GameObject        moveToShoesBtn;

	public GameObject        doll;

	public GameObject        closeEyes;

	public GameObject        Dressing;

	public GameObject        rightGrid;

	/// <summary>
	/// Set in Start and never cleared here, so it refers to the last Dress that ran Start.
	/// </summary>
	public static Dress Instance;

	// Use this for initialization
	void Start ()
	{
		Instance=this;

		for (int i = 1; i <= 5; i++)
		{
			GameObject.Find ("Hdress" + i).AddComponent<dg> ();
			GameObject.Find ("Hdress" + i).AddComponent<jellyeffect> ();
			// Each Hdress object needs a BoxCollider, or GetComponent returns null and this line
			// throws.
			GameObject.Find("Hdress" + i).GetComponent<BoxCollider>().size=new Vector3(.7f,2,1);
		}
	}

	public           void setDress()
	{
	}

	public           void dressDG(int index)
	{
		index--;

		for (int i = 0; i < dressOnBody.Length; i++) {
			dressOnBody [i].gameObject.SetActive (false);
		}

		print ("dress" + index);
		dressOnBody [index].gameObject.SetActive (true);
		moveToHairBtn.SetActive (false);
		GameObject.Find ("dress" + index).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("defaultDress").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);

		// Stored 0-based: dressDG(2) shows dressOnBody[1], clears the sprite of dress1 and saves
		// 1, so ShoesAndWings later finds dress1 by the same name.
		globeDress = index;
	}

	public           void hairStep()
	{
		moveToHairBtn.SetActive (true);    
	}

	public           void deactiveDresses()
	{
		iTween.MoveTo (GameObject.Find ("moveToHairBtn"), iTween.Hash ("x", 8.22f, "y", -2.28f, "time", 1.0f, "easetype",
			iTween.EaseType.easeOutBack, "oncomplete", "nameefect", "oncompletetarget", this.gameObject));
		deactiveDress.SetActive (false);
		ActiveHairs.SetActive (true);
		hairDrag ();
	}
	
	public           void hairDrag()
	{
		for (int i = 0; i <= 4; i++) {
			GameObject.Find ("Ghair" + i).AddComponent<dg> ();
			GameObject.Find ("Ghair" + i).AddComponent<jellyeffect> ();
		}       
	}

	////**** Hairs section**** ////
	public           void hairChange(int index)
	{
		index--;
		for (int i = 0; i < hairOnHead.Length; i++)
		{
			hairOnHead [i].gameObject.SetActive (false);
		}
		
		print ("hair" + index);
		hairOnHead [index].gameObject.SetActive (true); 	
		moveToShoesBtn.SetActive (false);
		GameObject.Find ("hair" + index).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("DefaultHair").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		globeHair = index;
	}


	public           void shoesStep()
	{
		moveToHairBtn.SetActive (false);
		moveToShoesBtn.SetActive (true);
	}

	public           void deactiveHairs()
	{
		hairObjects.SetActive (false);
		// ShoesAndWings.Start adds a new BlinkEffect to the kept closeEyes, so the old one is
		// removed here to leave only one.
		Destroy(GameObject.Find("closeEyes").GetComponent<BlinkEffect>());
		GameObject.Find ("closeEyes").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		Object.DontDestroyOnLoad (GameObject.Find ("doll"));
		Object.DontDestroyOnLoad (GameObject.Find ("closeEyes"));
		GameObject.Find ("doll").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		// If no pick was made, globeDress and globeHair keep their initial values and the objects
		// with those numbers are hidden instead.
		GameObject.Find ("dress" + globeDress).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("hair" + globeHair).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("rightGrid").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);

		iTween.MoveTo (GameObject.Find ("moveToShoesBtn"), iTween.Hash ("x", -0.54f, "y", -7.41f, "time", 0f, "easetype",
			iTween.EaseType.easeOutBack, "oncomplete", "nameefect", "oncompletetarget", this.gameObject));
		Application.LoadLevel ("selection 2");
	}

	// Update is called once per frame
	void Update ()
	{
	}
}
