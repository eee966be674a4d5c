// Stand-in for the iTween tween library: a working MoveTo, written from this game's calls.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		spring,
		easeOutBack
	}

	private Hashtable args;

	private float startTime;

	private bool moving;

	private Vector3 from;

	public static Hashtable Hash (params object[] pairs)
	{
		Hashtable args = new Hashtable ();
		for (int i = 0; i < pairs.Length; i += 2)
			args [pairs [i]] = pairs [i + 1];
		return args;
	}

	/// <summary>
	/// After "delay" s, moves target from where it then is to ("x", "y") over "time" s, then sends
	/// "oncomplete" to "oncompletetarget".
	/// </summary>
	public static void MoveTo (GameObject target, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween> ();
		tween.args = args;
		tween.startTime = Time.time;
	}

	float Get (string key)
	{
		return args.ContainsKey (key) ? (float)args [key] : 0f;
	}

	void Update ()
	{
		float elapsed = Time.time + Time.deltaTime - startTime - Get ("delay");
		if (elapsed < 0f)
			return;
		if (!moving) {
			from = transform.position;
			moving = true;
		}
		Vector3 to = new Vector3 (Get ("x"), Get ("y"), from.z);
		if (elapsed < Get ("time") - 0.0001f) {
			transform.position = from + (to - from) * Ease (elapsed / Get ("time"));
			return;
		}
		transform.position = to;
		Destroy (this);
		((GameObject)args ["oncompletetarget"]).SendMessage ((string)args ["oncomplete"]);
	}

	float Ease (float t)
	{
		// easeOutBack passes the end by about 8% and comes back; spring swings round it, less each time.
		if ((EaseType)args ["easetype"] == EaseType.easeOutBack)
			return 1f - (1f - t) * (1f - t) * (1f - 2.5f * t);
		return 1f - (1f - t) * (1f - t) * Mathf.Cos (12f * t);
	}
}
