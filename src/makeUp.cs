/*
 * Runs three make-up stages in turn: blush, eye shade and lipstick. In each stage a pick method,
 * called with a 1-based index, shows one item from its array, hides the others and hides the
 * stage's next button; a separate method shows that button again, and a deactive method hides the
 * stage's elements, activates the next group and clears its target sprites. nextLevel then waits
 * 0.7 s and loads selection 1.
 */
using UnityEngine;

public class makeUp : MonoBehaviour
{
	
	public        GameObject[]         brushOnTable;
	
	public        GameObject[]         eyeShadeOnGrid;

	public        GameObject           nextButton;



	public        GameObject[]         BleshElements;

	public        GameObject           ActiveEyeShade;

	public        GameObject           nextButton1;



	public        GameObject[]         EyeShadeElements;

	public        GameObject           ActiveLipStick;

	public        GameObject[]         lipStickOnGrid;


	public        GameObject           moveToDressBtn;
	// Use this for initialization
	void Start ()
	{
		// Blesh1 to Blesh5 start at alpha 0, and each brush pick hides them again.
		for (int i = 1; i <= 5; i++){
			GameObject.Find ("Blesh" + i).GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,0f);
		}
	}



	////**** Blesh Drag section**** ////

	
	void Update ()
	{
	}
	
	
	/// <summary>
	/// index is 1-based, so 1 picks brushOnTable[0] and the object "brush0". Passing 0, or a value
	/// above the array length, throws. The first pick of a brush adds its dg and jellyeffect.
	/// </summary>
	public        void BleshOnActive(int index)
	{
		index--;
		for (int i = 0; i < brushOnTable.Length; i++)
		{
			brushOnTable [i].gameObject.SetActive (false);
		}
		
		print ("brush" + index);
		brushOnTable [index].gameObject.SetActive (true);
		// The null check keeps repeat picks of the same brush from stacking extra dg and
		// jellyeffect components, while the collider size below is reset on every pick.
		if (GameObject.Find ("brush" + index).GetComponent <dg>() == null) {
			GameObject.Find ("brush" + index).AddComponent <dg>();
			GameObject.Find ("brush" + index).AddComponent <jellyeffect>();
		}
		GameObject.Find("brush" + index).GetComponent <BoxCollider>().size=new Vector3(1.7f,1f,1f);
		nextButton.SetActive (false);
		
		for (int i = 1; i <= 5; i++){
			GameObject.Find ("Blesh" + i).GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,0f);
		}
	}
	
	public        void  eyeShade()
	{
		nextButton.SetActive (true);
	}
	
	public        void  deactiveBlesh()
	{
		iTween.MoveTo (GameObject.Find ("nextButton"), iTween.Hash ("x", 8.22f, "y", -2.28f, "time", 1.0f, "easetype",
			iTween.EaseType.easeOutBack, "oncomplete", "nameefect", "oncompletetarget", this.gameObject));

		for (int i = 0; i < BleshElements.Length; i++) {
			BleshElements [i].gameObject.SetActive (false);
		}

		// The eye-shade group is activated before shade1 to shade5 are looked up, because
		// GameObject.Find skips inactive objects and would miss any shade inside it.
		ActiveEyeShade.SetActive (true);

		for (int i = 1; i <= 5; i++){
			GameObject.Find ("shade" + i).GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,0f);
		}
	}
	






	////**** EyeShade section**** ////

	public        void eyeShadeActive(int index)
	{
		// Same 1-based rule: eyeShadeActive(1) shows eyeShadeOnGrid[0] and works on Ebrush0.
		index--;
		for (int i = 0; i < eyeShadeOnGrid.Length; i++)
		{
			eyeShadeOnGrid [i].gameObject.SetActive (false);
		}
		
		print ("Ebrush" + index);
		eyeShadeOnGrid [index].gameObject.SetActive (true);
		if (GameObject.Find ("Ebrush" + index).GetComponent <dg>() == null) {
			GameObject.Find ("Ebrush" + index).AddComponent <dg>();
			GameObject.Find ("Ebrush" + index).AddComponent <jellyeffect>();
		}
		GameObject.Find("Ebrush" + index).GetComponent  <BoxCollider>().size=new Vector3(1.7f,1f,1f);

		// nextButton1 stays hidden until lipstick is called.
		nextButton1.SetActive (false);

		for (int i = 1; i <= 5; i++){
			GameObject.Find ("shade" + i).GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,0f);
		}
	}
	

	public        void lipstick() 
	{
		print ("lipstick--");
		nextButton1.SetActive (true);
	}
	
	public        void deactiveEyeShade() 
	{
		iTween.MoveTo (GameObject.Find ("nextButton1"), iTween.Hash ("x", 8.22f, "y", -2.28f, "time", 1.0f, "easetype",
			iTween.EaseType.easeOutBack, "oncomplete", "nameefect", "oncompletetarget", this.gameObject));
		for (int i = 0; i < EyeShadeElements.Length; i++) {
			EyeShadeElements [i].gameObject.SetActive (false);
		}

		ActiveLipStick.SetActive (true);
		
		// The lip sprites are numbered lip0 to lip4, not 1 to 5 like Blesh and shade.
		for (int i = 0; i <= 4; i++){
			GameObject.Find ("lip" + i).GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,0f);
		}
	}
	






	////**** LipStick section**** ////


	public        void lipStickActive(int index)
	{
		// lipStickActive(5) shows lipStickOnGrid[4] and works on lipPen4; 0 or an index past the
		// array length throws.
		index--;
		for (int i = 0; i < lipStickOnGrid.Length; i++)
		{
			lipStickOnGrid [i].gameObject.SetActive (false);
		}
		
		print ("lipPen" + index);
		lipStickOnGrid [index].gameObject.SetActive (true);
		if (GameObject.Find ("lipPen" + index).GetComponent <dg>() == null) {
			GameObject.Find ("lipPen" + index).AddComponent <dg>();
			GameObject.Find ("lipPen" + index).AddComponent <jellyeffect>();
		}
		GameObject.Find("lipPen" + index).GetComponent <BoxCollider>().size=new Vector3(1.7f,1f,1f);
		// moveToDressBtn stays hidden until moveToDressScene is called.
		moveToDressBtn.SetActive (false);
		for (int i = 0; i <= 4; i++){
			GameObject.Find ("lip" + i).GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,0f);
		}
	}
	
	public        void moveToDressScene() 
	{
		moveToDressBtn.SetActive (true);
	}
	public void nextLevel() {
		// nextLevelGo is found by name after 0.7 s; calling nextLevel twice queues two loads.
		Invoke ("nextLevelGo", 0.7f);
		
	}
	public void nextLevelGo() {
		Application.LoadLevel ("selection 1");
		
	}
}
