/*
 * Runs the shoes-then-wings stage of dressing the doll. Start makes the doll and the dress and
 * hair chosen in the Dress stage opaque again and calls deactiveHairs, which opens the shoes group
 * and adds dg and jellyeffect to GShoes0 to GShoes4. shoesChange shows the picked shoes, wingsStep
 * reveals moveToWingsBtn, deactiveShoes swaps to the wings group with Gwings0 to Gwings4,
 * wingsChange shows the picked wings and nextSceneBtn reveals the final button. next waits 0.8 s,
 * then nextScene keeps doll, closeEyes and leftGrid alive and loads lastScene.
 */
using UnityEngine;

public class ShoesAndWings : MonoBehaviour
{
	
	public        GameObject           moveToHairBtn;
	
	public        GameObject[]         dressOnBody;
	
	public        GameObject           deactiveDress;
	
	public        GameObject           ActiveHairs;
	
	public        GameObject[]         hairOnHead;
	
	public        GameObject           moveToShoesBtn;
	
	
	public        GameObject          deactiveHair;
	
	public        GameObject          ActiveShoes;

	public        GameObject[]        ShoesOnLegs;


	public        GameObject          moveToWingsBtn;



	public        GameObject          rightGrid;

	public        GameObject          deactiveShoe;

	public        GameObject          ActiveWings;

	public        GameObject[]        WingsOnGrid;

	public        GameObject          moveToNextSceneBtn;

	// Use this for initialization
	void Start ()
	{
		GameObject.Find ("doll").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		print (Dress.Instance.globeDress);
		// The indices come from Dress.dressDG and Dress.hairChange through the static
		// Dress.Instance, which is null unless a Dress ran Start earlier; Dress.deactiveHairs set
		// these sprites to alpha 0 before loading.
		GameObject.Find ("dress" + Dress.Instance.globeDress).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("hair" + Dress.Instance.globeHair).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		// Dress.deactiveHairs removed the earlier BlinkEffect from this kept object, so closeEyes
		// carries one again from here.
		GameObject.Find ("closeEyes").AddComponent<BlinkEffect>();
		deactiveHairs ();     
	}


	public        void   deactiveHairs()
	{
		iTween.MoveTo (GameObject.Find ("moveToShoesBtn"), iTween.Hash ("x", 8.22f, "y", -2.28f, "time", 1.0f, "easetype",
			iTween.EaseType.easeOutBack, "oncomplete", "nameefect", "oncompletetarget", this.gameObject));
		GameObject.Find ("rightGrid").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		// GameObject.Find skips inactive objects, so the group is activated before shoesDrag so
		// that any GShoes object inside it can be found by name.
		ActiveShoes.SetActive (true);
		shoesDrag ();
	}
	
	
	public        void  shoesDrag()
	{
		for (int i = 0; i <= 4; i++)
		{
			GameObject.Find ("GShoes" + i).AddComponent<dg> ();
			GameObject.Find ("GShoes" + i).AddComponent<jellyeffect> ();
		}       
	}



	////**** Shoes section**** ////
	public        void shoesChange(int index)
	{
		// index is 1-based: shoesChange(3) shows ShoesOnLegs[2] and clears the sprite of Shoes2; 0
		// or a value above the array length throws.
		index--;
		for (int i = 0; i < ShoesOnLegs.Length; i++)
		{
			ShoesOnLegs [i].gameObject.SetActive (false);
		}
		
		print ("Shoes" + index);
		ShoesOnLegs [index].gameObject.SetActive (true);      
		// The wings button stays hidden until wingsStep is called.
		moveToWingsBtn.SetActive (false);
		GameObject.Find ("Shoes" + index).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
	}




	////**** wings Drag section**** ////


	public        void wingsStep()
	{
		print ("moveToWingsBtn...");
		moveToWingsBtn.SetActive (true);    
	}

	public        void deactiveShoes()
	{
		GameObject.Find ("leftGrid").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		print ("deactiveHairs...");
		iTween.MoveTo (GameObject.Find ("moveToWingsBtn"), iTween.Hash ("x", 8.22f, "y", -2.28f, "time", 1.0f, "easetype",
			iTween.EaseType.easeOutBack, "oncomplete", "nameefect", "oncompletetarget", this.gameObject));
		deactiveShoe.SetActive (false);
		ActiveWings.SetActive (true);
		WingsDrag ();
	}
	
	
	public        void WingsDrag()
	{
		for (int i = 0; i <= 4; i++)
		{
			GameObject.Find ("Gwings" + i).AddComponent<dg> ();
			GameObject.Find ("Gwings" + i).AddComponent<jellyeffect> ();
		}       
	}



	////**** Wings section**** ////

	public        void wingsChange(int index)
	{
		index--;
		for (int i = 0; i < WingsOnGrid.Length; i++)
		{
			WingsOnGrid [i].gameObject.SetActive (false);
		}
		
		print ("wings" + index);
		WingsOnGrid [index].gameObject.SetActive (true);      
		moveToNextSceneBtn.SetActive (false);
		GameObject.Find ("wings" + index).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
	}

	public        void nextSceneBtn()
	{
		print ("moveToNextSceneBtn...");
		moveToNextSceneBtn.SetActive (true);    
	}

	public        void next()
	{
		Invoke ("nextScene", 0.8f);
	}

	public        void nextScene()
	{
		moveToWingsBtn.SetActive (false);
		
		DontDestroyOnLoad (GameObject.Find ("doll"));
		DontDestroyOnLoad (GameObject.Find ("closeEyes"));
		DontDestroyOnLoad (GameObject.Find ("leftGrid"));
		Application.LoadLevel ("lastScene");

	}

	// Update is called once per frame
	void Update ()
	{
	}
}
