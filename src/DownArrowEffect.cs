using UnityEngine;

/// <summary>
/// Bobs its object down and back up, in small steps from where it is, so it rides on iTween moves.
/// </summary>
public class DownArrowEffect : MonoBehaviour
{
	private float speed = 0.3f;

	private float turnTime;

	void Start ()
	{
		turnTime = Time.time + 0.5f;
	}

	void Update ()
	{
		if (Time.time >= turnTime) {
			speed = -speed;
			turnTime += 0.5f;
		}
		transform.position += new Vector3 (0f, -speed * Time.deltaTime, 0f);
	}
}
