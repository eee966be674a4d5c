using UnityEngine;

/// <summary>
/// Drags its object after the pointer; on release it goes back to where it was picked up.
/// </summary>
public class dg : MonoBehaviour
{
	private Vector3 startPosition;

	void OnMouseDown ()
	{
		startPosition = transform.position;
	}

	void OnMouseDrag ()
	{
		Vector3 point = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		transform.position = new Vector3 (point.x, point.y, transform.position.z);
	}

	void OnMouseUp ()
	{
		transform.position = startPosition;
	}
}
