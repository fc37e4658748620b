// A plain stand-in for the Unity engine, which can't be had here: only the members that src/ and the
// example call. It draws nothing. Engine holds the host's side: the objects of the scene, the click
// queued for the next frame, the labels drawn, the level asked for, and one frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public override string ToString () { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		// Degrees, turned about z, then x, then y.
		public static Quaternion Euler (float x, float y, float z)
		{
			float r = MathF.PI / 360, cx = MathF.Cos(x * r), sx = MathF.Sin(x * r), cy = MathF.Cos(y * r), sy = MathF.Sin(y * r), cz = MathF.Cos(z * r), sz = MathF.Sin(z * r);
			return new Quaternion { x = cy * sx * cz + sy * cx * sz, y = sy * cx * cz - cy * sx * sz, z = cy * cx * sz - sy * sx * cz, w = cy * cx * cz + sy * sx * sz };
		}
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains (Vector2 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		public static int Range (int min, int max) { return random.Next(min, max); }
	}

	public static class Screen
	{
		public static int width = 1024, height = 768;
	}

	public static class Application
	{
		static string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "runner");
		/// <summary>
		/// Unlike Unity's read-only property, this one can be set, which the tests use to point it
		/// at a temp folder, and each read creates the folder.
		/// </summary>
		public static string persistentDataPath { get { Directory.CreateDirectory(folder); return folder; } set { folder = value; } }
		public static string dataPath { get { return AppContext.BaseDirectory; } }
		/// <summary>
		/// This only records the name, and Program.Step loads that scene after the frame, whereas
		/// Unity loads the level itself.
		/// </summary>
		public static void LoadLevel (string name) { Engine.levelAsked = name; }
		/// <summary>
		/// Prints the address instead of opening it, as Unity would.
		/// </summary>
		public static void OpenURL (string url) { Console.WriteLine("open " + url); }
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin
	{
		public GUIStyle label = new GUIStyle();
	}

	public static class GUI
	{
		public static GUISkin skin;
		public static void Box (Rect position, string text) { }
		public static void Label (Rect position, string text) { Engine.labels.Add(text); }

		public static bool Button (Rect position, string text)
		{
			if (Engine.click == null || !position.Contains(Engine.click.Value))
				return false;
			Engine.click = null;
			return true;
		}
	}

	public static class GUIUtility
	{
		/// <summary>
		/// Ignores its arguments, where Unity rotates the GUI matrix.
		/// </summary>
		public static void RotateAroundPivot (float angle, Vector2 pivotPoint) { }
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return (Rigidbody)gameObject.GetComponent(typeof(Rigidbody)); } }
		public AudioSource audio { get { return gameObject.audio; } }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = new Quaternion { w = 1 };
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool freezeRotation;
	}

	public class AudioSource : Component
	{
		public bool mute;
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
		public static void print (object message) { Console.WriteLine(message); }
	}

	public class GameObject
	{
		public string name, tag;
		public List<Component> components = new List<Component>();
		public Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public AudioSource audio { get { return (AudioSource)GetComponent(typeof(AudioSource)); } }
		public Component GetComponent (Type type) { return components.Find(type.IsInstanceOfType); }
		public static GameObject Find (string name) { return Engine.objects.Find(o => o.name == name); }
		public static GameObject FindGameObjectWithTag (string tag) { return Engine.objects.Find(o => o.tag == tag); }

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
	}

	public static class Engine
	{
		public static string scene;
		public static List<GameObject> objects = new List<GameObject>();
		public static List<string> labels = new List<string>();
		public static Vector2? click;
		public static string levelAsked;
		public const float fixedStep = 0.02f;

		public static void Clear (string name)
		{
			scene = name;
			objects.Clear();
			labels.Clear();
			levelAsked = null;
		}

		// Start for each script not yet started, then Update, the rigidbody step and OnGUI, by name.
		public static void Frame ()
		{
			labels.Clear();
			List<Component> all = objects.SelectMany(o => o.components).ToList();
			List<MonoBehaviour> scripts = all.OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour script in scripts.Where(s => !s.started))
			{
				script.started = true;
				Call(script, "Start");
			}
			foreach (MonoBehaviour script in scripts)
				Call(script, "Update");
			// Each rigidbody moves once per frame by velocity times the fixed step, after Update
			// and with no gravity or collisions, unlike Unity's physics, which runs before Update.
			foreach (Rigidbody body in all.OfType<Rigidbody>())
				body.transform.position = body.transform.position + body.velocity * fixedStep;
			foreach (MonoBehaviour script in scripts)
				Call(script, "OnGUI");
			click = null;
		}

		static void Call (MonoBehaviour script, string method)
		{
			MethodInfo info = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			info?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}
}
