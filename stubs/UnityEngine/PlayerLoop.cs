// Stand-in for the Unity engine's frame loop, its own to this stand-in: a host or test runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	class Invocation
	{
		public MonoBehaviour target;
		public string method;
		public float time;
		public float rate;
	}

	public static class PlayerLoop
	{
		internal static List<GameObject> objects = new List<GameObject> ();

		internal static List<Invocation> invokes = new List<Invocation> ();

		static int frames;

		/// <summary>
		/// Runs frames of 0.02 s: the Invokes that fall due within the frame, then Start, then Update.
		/// What is added during a frame waits for the next.
		/// </summary>
		public static void Run (float seconds)
		{
			for (int n = (int)Math.Round (seconds / Time.deltaTime); n > 0; n--) {
				List<MonoBehaviour> behaviours = objects.SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
				foreach (Invocation invocation in invokes.FindAll (i => i.time < Time.time + Time.deltaTime + 0.0001f)) {
					if (!invokes.Contains (invocation))
						continue;
					if (invocation.rate > 0f)
						invocation.time += invocation.rate;
					else
						invokes.Remove (invocation);
					invocation.target.Call (invocation.method);
				}
				foreach (MonoBehaviour behaviour in behaviours) {
					if (!behaviour.started && Running (behaviour)) {
						behaviour.started = true;
						behaviour.Call ("Start");
					}
				}
				foreach (MonoBehaviour behaviour in behaviours)
					if (behaviour.started && Running (behaviour))
						behaviour.Call ("Update");
				Time.time = ++frames * Time.deltaTime;
			}
		}

		static bool Running (MonoBehaviour behaviour)
		{
			return !behaviour.destroyed && behaviour.enabled && behaviour.gameObject.activeInHierarchy;
		}

		/// <summary>
		/// Destroys every object, kept ones too, and sets the clock to 0.
		/// </summary>
		public static void Reset ()
		{
			foreach (GameObject gameObject in objects.ToArray ())
				Object.Destroy (gameObject);
			frames = 0;
			Time.time = 0f;
		}
	}
}
