// A plain stand-in for the Unity engine, not Unity: only the members that the scripts call, plus the player loop.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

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

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public override string ToString ()
		{
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public class RequireComponent : Attribute
	{
		/// <summary>
		/// The required type is ignored here, unlike Unity, which adds the named component when the
		/// script is added.
		/// </summary>
		public RequireComponent (Type type)
		{
		}
	}

	public class GameObject
	{
		public static List<GameObject> all = new List<GameObject> ();
		public string name, tag;
		public Transform transform;
		// collision box size, set by the host
		public Vector3 box;
		internal bool keep;
		internal List<Component> components = new List<Component> ();
		HashSet<GameObject> touching = new HashSet<GameObject> ();

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			all.Add (this);
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		/// <summary>
		/// A message that no component handles is dropped silently here, while Unity by default
		/// logs an error.
		/// </summary>
		public void SendMessage (string methodName, object value = null)
		{
			foreach (Component component in components.ToArray ())
				component.Call (methodName, value);
		}

		internal void Collide (GameObject other)
		{
			Vector3 a = transform.position, b = other.transform.position;
			bool hit = box.x > 0 && other.box.x > 0 && Math.Abs (a.x - b.x) * 2 < box.x + other.box.x && Math.Abs (a.y - b.y) * 2 < box.y + other.box.y;
			if (hit && touching.Add (other))
				SendMessage ("OnCollisionEnter2D", new Collision2D { gameObject = other });
			if (!hit)
				touching.Remove (other);
		}
	}

	public class Component
	{
		public GameObject gameObject;
		internal int stage;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		public static void DontDestroyOnLoad (GameObject target)
		{
			target.keep = true;
		}

		internal void Call (string methodName, object value)
		{
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke (this, method.GetParameters ().Length == 0 ? null : new [] { value });
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public class MonoBehaviour : Component
	{
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public class AudioClip
	{
		public string name;
	}

	public class AudioSource : Component
	{
		public bool isPlaying;

		public void Play ()
		{
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}

		public void PlayOneShot (AudioClip clip, float volumeScale)
		{
			Console.WriteLine (gameObject.name + " plays " + clip.name);
		}
	}

	public static class Input
	{
		public static bool held;
		public static Vector3 mousePosition;

		public static bool GetMouseButton (int button)
		{
			return button == 0 && held;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 800 here, while in Unity it is the real screen width.
		/// </summary>
		public const int width = 800;
	}

	public static class Time
	{
		/// <summary>
		/// Fixed at a sixtieth of a second here, while in Unity it is each frame's measured time.
		/// </summary>
		public const float deltaTime = 1 / 60f;
	}

	public static class Random
	{
		static System.Random random = new System.Random ();

		public static float Range (float min, float max)
		{
			// max is never returned here, while Unity's float Range includes both ends.
			return min + (float)random.NextDouble () * (max - min);
		}
	}

	// a "key value" line each in a file of the working directory, read on first use
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, int> prefs = File.Exists (file) ? File.ReadAllLines (file).Select (l => l.Split (' ')).ToDictionary (p => p [0], p => int.Parse (p [1])) : new Dictionary<string, int> ();

		public static int GetInt (string key)
		{
			int value;
			prefs.TryGetValue (key, out value);
			return value;
		}

		public static void SetInt (string key, int value)
		{
			prefs [key] = value;
			File.WriteAllLines (file, prefs.Select (p => p.Key + " " + p.Value));
		}
	}

	public static class PlayerLoop
	{
		public static void Frame ()
		{
			SceneManager.Load ();
			GameObject[] objects = GameObject.all.ToArray ();
			Send (objects, "Awake", 0);
			Send (objects, "Start", 1);
			Send (objects, "Update", 2);
			foreach (GameObject a in objects)
				foreach (GameObject b in objects)
					if (a != b)
						a.Collide (b);
		}

		static void Send (GameObject[] objects, string methodName, int stage)
		{
			foreach (GameObject o in objects)
				foreach (Component component in o.components.ToArray ())
					if (component.stage == stage) {
						component.stage = Math.Min (stage + 1, 2);
						component.Call (methodName, null);
					}
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static Dictionary<string, Action> builders = new Dictionary<string, Action> ();
		public static string active;
		static string next;

		public static void LoadScene (string sceneName)
		{
			next = sceneName;
		}

		internal static void Load ()
		{
			if (next == null)
				return;
			GameObject.all.RemoveAll (o => !o.keep);
			active = next;
			next = null;
			builders [active] ();
		}
	}
}

// ResetGame only imports it; no ad service is rebuilt
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
	}
}
