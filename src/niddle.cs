using UnityEngine;

/// <summary>
/// Swings its object a few degrees either way around z.
/// </summary>
public class niddle : MonoBehaviour
{
	private float startAngle;

	void Start ()
	{
		startAngle = transform.localEulerAngles.z;
	}

	void Update ()
	{
		transform.localEulerAngles = new Vector3 (0f, 0f, startAngle + 5f * Mathf.Sin (Time.time * 4f));
	}
}
