using UnityEngine;

/// <summary>
/// Every 3 s shows its object's sprite (the closed eyes) for a moment, then hides it again.
/// </summary>
public class BlinkEffect : MonoBehaviour
{
	void Start ()
	{
		InvokeRepeating ("blink", 3f, 3f);
	}

	void blink ()
	{
		GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		Invoke ("open", 0.2f);
	}

	void open ()
	{
		GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
	}
}
