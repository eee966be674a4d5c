using UnityEngine;

/// <summary>
/// Squashes and stretches its object around the scale it had when added: x grows while y shrinks.
/// </summary>
public class jellyeffect : MonoBehaviour
{
	private Vector3 startScale;

	void Awake ()
	{
		startScale = transform.localScale;
	}

	void Update ()
	{
		float stretch = 0.08f * Mathf.Sin (Time.time * 6f);
		transform.localScale = new Vector3 (startScale.x * (1f + stretch), startScale.y * (1f - stretch), startScale.z);
	}
}
