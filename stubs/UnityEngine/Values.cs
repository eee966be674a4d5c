// Stand-in for the Unity engine's values and static services, as far as this game calls them.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Mathf
	{
		public static float Sin (float f)
		{
			return (float)Math.Sin (f);
		}

		public static float Cos (float f)
		{
			return (float)Math.Cos (f);
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }

		public static float deltaTime { get { return 0.02f; } }
	}

	public static class Input
	{
		/// <summary>
		/// Set by the host.
		/// </summary>
		public static Vector3 mousePosition;
	}

	public class Camera
	{
		public static Camera main { get; } = new Camera ();

		/// <summary>
		/// Plain: a screen point is taken as the world point.
		/// </summary>
		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			return position;
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; private set; }

		/// <summary>
		/// Destroys every root object not kept by DontDestroyOnLoad; the new scene's objects are the host's part.
		/// </summary>
		public static void LoadLevel (string name)
		{
			foreach (GameObject root in PlayerLoop.objects.FindAll (o => o.transform.parent == null && !o.kept))
				Object.Destroy (root);
			loadedLevelName = name;
		}
	}
}
