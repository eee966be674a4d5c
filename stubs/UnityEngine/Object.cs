// Stand-in for the Unity engine: its objects, components and scripts, as far as this game calls them.
using System;
using System.Collections.Generic;
using System.Reflection;

#pragma warning disable 660, 661
namespace UnityEngine
{
	public class Object
	{
		public string name;

		internal bool destroyed;

		/// <summary>
		/// As in the engine, a destroyed Object compares equal to null.
		/// </summary>
		public static bool operator == (Object a, Object b)
		{
			return Alive (a) ? ReferenceEquals (a, b) : !Alive (b);
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		static bool Alive (Object target)
		{
			return (object)target != null && !target.destroyed;
		}

		/// <summary>
		/// Destroys at once: a GameObject with its children and components, a component with its pending Invokes.
		/// </summary>
		public static void Destroy (Object target)
		{
			// Unity holds a destruction until after the current frame's updates, but here the rest
			// of the frame already finds the target gone.
			if (target == null)
				return;
			if (target is Component) {
				Component component = (Component)target;
				component.destroyed = true;
				component.gameObject.components.Remove (component);
				PlayerLoop.invokes.RemoveAll (i => ReferenceEquals (i.target, component));
				return;
			}
			GameObject gameObject = (GameObject)target;
			foreach (GameObject child in PlayerLoop.objects.FindAll (o => o.transform.parent == gameObject.transform))
				Destroy (child);
			foreach (Component component in gameObject.components.ToArray ())
				Destroy (component);
			gameObject.destroyed = true;
			PlayerLoop.objects.Remove (gameObject);
		}

		public static void DontDestroyOnLoad (Object target)
		{
			GameObject gameObject = target is Component ? ((Component)target).gameObject : target as GameObject;
			if (gameObject != null)
				gameObject.kept = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component> ();

		internal bool kept;

		private bool active = true;

		public Transform transform { get; private set; }

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			PlayerLoop.objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Only flips the flag: Unity also sends OnEnable or OnDisable to the scripts, which this
		/// stub never does.
		/// </summary>
		public void SetActive (bool value)
		{
			active = value;
		}

		public static GameObject Find (string name)
		{
			return PlayerLoop.objects.Find (o => o.name == name && o.activeInHierarchy);
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			component.Call ("Awake");
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			return (T)components.Find (c => c is T);
		}

		/// <summary>
		/// A method that no script defines is skipped silently here, while Unity by default logs an
		/// error when a message finds no receiver.
		/// </summary>
		public void SendMessage (string methodName)
		{
			foreach (Component component in components.ToArray ())
				if (component is MonoBehaviour)
					component.Call (methodName);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		internal void Call (string methodName)
		{
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method != null)
				method.Invoke (this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke (string methodName, float time)
		{
			InvokeRepeating (methodName, time, 0f);
		}

		/// <summary>
		/// A repeatRate of 0 calls once.
		/// </summary>
		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			PlayerLoop.invokes.Add (new Invocation { target = this, method = methodName, time = Time.time + time, rate = repeatRate });
		}

		public static void print (object message)
		{
			Console.WriteLine (message);
		}
	}

	public class Transform : Component
	{
		/// <summary>
		/// A plain field with no link to the parent, so moving a parent leaves its children in
		/// place, unlike Unity, where position is a world position that follows the parent.
		/// </summary>
		public Vector3 position;

		public Vector3 localScale = new Vector3 (1f, 1f, 1f);

		public Vector3 localEulerAngles;

		internal Transform parent;

		public void SetParent (Transform parent)
		{
			this.parent = parent;
		}
	}

	public class BoxCollider : Component
	{
		public Vector3 size = new Vector3 (1f, 1f, 1f);
	}
}
