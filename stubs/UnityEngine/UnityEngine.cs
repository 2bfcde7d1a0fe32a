// A plain stand-in for the Unity engine, not the engine: only the members that the game's scripts
// call, each doing the work they need of it, plus the frame loop and the input that a host drives.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
	}

	public struct Bounds
	{
		public Vector3 center, size;
		public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
		public bool Contains(Vector3 point)
		{
			return Math.Abs(point.x - center.x) <= size.x / 2 && Math.Abs(point.y - center.y) <= size.y / 2 && Math.Abs(point.z - center.z) <= size.z / 2;
		}
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector3 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "{0:0.#},{1:0.#} {2:0.#}x{3:0.#}", x, y, width, height); }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum ScaleMode { ScaleToFit }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector3 position;
	}

	public class Texture { public string name; }
	public class Texture2D : Texture { }

	public class Component { public GameObject gameObject; }
	public class Transform : Component { public Vector3 position; }
	public class Collider : Component { public Bounds bounds; }
	public class Rigidbody : Component { public Vector3 velocity; }
	public class GUIText : Component { public string text; }

	public class GUITexture : Component
	{
		public Rect pixelInset;
		public bool HitTest(Vector3 screenPosition) { return pixelInset.Contains(screenPosition); }
	}

	public class MonoBehaviour : Component
	{
		public static void print(object message) { Console.WriteLine(message); }
	}

	public class GameObject
	{
		public static List<GameObject> scene = new List<GameObject>();
		public string name;
		public string tag;
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public static GameObject Find(string name) { return scene.Find(o => o.name == name); }
		public static GameObject FindGameObjectWithTag(string tag) { return scene.Find(o => o.tag == tag); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return scene.FindAll(o => o.tag == tag).ToArray(); }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(Type type) { return components.Find(type.IsInstanceOfType); }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		/// <summary>
		/// Here an object counts as false when it is null or no longer on the scene list, whereas
		/// Unity tests whether the object has been destroyed.
		/// </summary>
		public static implicit operator bool(GameObject o) { return !ReferenceEquals(o, null) && scene.Contains(o); }
	}

	public static class Application
	{
		public static bool isLoadingLevel;
		public static int loadedLevel;
		public static int levelCount;
		/// <summary>The host's part: builds the objects of a level into the emptied scene.</summary>
		public static Action<int> levelLoader;
		static bool loadPending;
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			loadPending = true;
		}

		/// <summary>One frame of the given length: Start where due, then Update, then OnGUI on every behaviour.</summary>
		public static void Frame(float seconds)
		{
			isLoadingLevel = loadPending;
			loadPending = false;
			if (isLoadingLevel)
			{
				Time.timeSinceLevelLoad = 0;
				GameObject.scene.Clear();
				started.Clear();
				levelLoader(loadedLevel);
			}
			else
				Time.timeSinceLevelLoad += seconds * Time.timeScale;
			List<MonoBehaviour> behaviours = GameObject.scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour b in behaviours)
				if (started.Add(b))
					Call(b, "Start");
			foreach (MonoBehaviour b in behaviours)
				Call(b, "Update");
			GUI.drawn.Clear();
			foreach (MonoBehaviour b in behaviours)
				Call(b, "OnGUI");
			Input.touches = new Touch[0];
			Input.keys.Clear();
			Input.click = null;
		}

		static void Call(MonoBehaviour behaviour, string name)
		{
			MethodInfo method = behaviour.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(behaviour, null);
		}
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static List<string> keys = new List<string>();
		/// <summary>The frame's mouse click in GUI points, taken by the first control that holds it.</summary>
		public static Vector3? click;

		public static bool GetKeyDown(string name) { return keys.Contains(name); }
	}

	public static class GUI
	{
		/// <summary>What the frame's OnGUI drew: texture name and rect.</summary>
		public static List<string> drawn = new List<string>();

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
		{
			// Only records the name and rect; scaleMode, alphaBlend and imageAspect are ignored,
			// whereas Unity draws the texture.
			drawn.Add(image.name + " " + position);
		}

		public static bool Button(Rect position, Texture image)
		{
			drawn.Add(image.name + " " + position);
			// Returns true when this frame's click falls in the rect, and the first control
			// holding the click uses it up, whereas Unity's button reacts to a mouse press and
			// release over it.
			return Take(position) != null;
		}

		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			drawn.Add("slider " + position);
			Vector3? click = Take(position);
			// The value jumps straight to the click's x mapped linearly onto the range, whereas
			// Unity's slider is dragged by its thumb.
			return click == null ? value : leftValue + (click.Value.x - position.x) / position.width * (rightValue - leftValue);
		}

		static Vector3? Take(Rect position)
		{
			Vector3? click = Input.click;
			if (click == null || !position.Contains(click.Value))
				return null;
			Input.click = null;
			return click;
		}
	}

	public static class Screen
	{
		public static int width;
		public static int height;
		public static int sleepTimeout;
		public static bool showCursor;
		public static bool lockCursor;
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float timeSinceLevelLoad;
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	/// <summary>Whole-number preferences kept in a plain text file, one key=value a line.</summary>
	public static class PlayerPrefs
	{
		static string file = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		/// <summary>The file; setting it makes the next call read that file afresh.</summary>
		public static string path
		{
			get { return file; }
			set { file = value; values = null; }
		}

		static Dictionary<string, int> Values()
		{
			if (values == null)
				values = File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
			return values;
		}

		public static int GetInt(string key)
		{
			int value;
			Values().TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			Values()[key] = value;
			// The whole file is rewritten on every SetInt, whereas Unity keeps changes in memory
			// until PlayerPrefs.Save or quit.
			File.WriteAllLines(file, Values().Select(p => p.Key + "=" + p.Value));
		}
	}
}
