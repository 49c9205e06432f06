// Stand-in for the Unity engine (UnityEngine), a host that is not rebuilt: the members the game's
// scripts call, and Engine, the player's part that loads a scene, runs its frames and holds the
// input of the frame, which the start drives.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// Clones a GameObject with its components, their fields copied, as a prefab is instantiated.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.SetActive(source.activeSelf);
			foreach (var component in source.components.Skip(1))
			{
				var clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour behaviour)
					behaviour.started = false;
				copy.components.Add(clone);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		// Takes effect at the end of the frame.
		public static void Destroy(Object obj)
		{
			Engine.destroyed.Add((GameObject)obj);
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return Engine.Objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<T>()).ToArray();
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		// A new GameObject belongs to the loaded scene.
		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.Objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public Transform transform { get { return (Transform)components[0]; } }

		public void SetActive(bool value)
		{
			active = value;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		// Calls the method of that name on every script of this object, with value when it takes one.
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (var behaviour in components.OfType<MonoBehaviour>().ToArray())
				received |= behaviour.Call(methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		// Messages (Start, Update, OnTriggerEnter...) are methods found by name, private ones too.
		internal bool Call(string method, object value)
		{
			var found = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (found == null)
				return false;
			found.Invoke(this, BindingFlags.DoNotWrapExceptions, null, found.GetParameters().Length == 0 ? null : new[] { value }, null);
			return true;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;

		// Each angle is kept within 0 to 360, as Unity gives it.
		public void Rotate(float x, float y, float z)
		{
			var angles = rotation.eulerAngles + new Vector3(x, y, z);
			rotation.eulerAngles = new Vector3((angles.x + 360) % 360, (angles.y + 360) % 360, (angles.z + 360) % 360);
		}
	}

	public class Collider : Component { }

	public class Rigidbody : Component { }

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude { get { return (float)Math.Sqrt(Dot(this, this)); } }

		public static float Dot(Vector3 a, Vector3 b)
		{
			return a.x * b.x + a.y * b.y + a.z * b.z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	// Plain stand-in: a rotation kept as its Euler angles.
	public struct Quaternion
	{
		public Vector3 eulerAngles;
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	// A fixed view along +z: 10 pixels a unit, the screen's centre (400, 240) on the camera's axis.
	public class Camera : Behaviour
	{
		public static Camera main { get { return Object.FindObjectsOfType<Camera>().FirstOrDefault(); } }

		public Ray ScreenPointToRay(Vector3 point)
		{
			return new Ray(transform.position + new Vector3((point.x - 400) / 10, (point.y - 240) / 10, 0), new Vector3(0, 0, 1));
		}

		public Vector3 WorldToScreenPoint(Vector3 point)
		{
			var offset = point - transform.position;
			return new Vector3(offset.x * 10 + 400, offset.y * 10 + 240, offset.z);
		}
	}

	public static class Physics
	{
		// The nearest active collider that the ray passes through, each a sphere of radius 0.5
		// round its position.
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (var collider in Object.FindObjectsOfType<Collider>())
			{
				var offset = collider.transform.position - ray.origin;
				float along = Vector3.Dot(offset, ray.direction);
				if (along >= 0 && along < nearest && (offset - ray.direction * along).magnitude <= 0.5f)
				{
					nearest = along;
					hit.collider = collider;
				}
			}
			return hit.collider != null;
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		// The frame's time times timeScale, set by Engine.Frame.
		public static float deltaTime;
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }

		// Takes effect at the end of the frame.
		public static void LoadLevel(int index)
		{
			Engine.levelToLoad = index;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("Application.OpenURL " + url);
		}

		public static void Quit()
		{
			Console.WriteLine("Application.Quit");
			Engine.HasQuit = true;
		}
	}

	// Kept in memory for the run; a missing key reads 0.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	public enum KeyCode { Escape }

	// The host holds a key or a touch for one frame, so a held key is also one pressed this frame.
	public static class Input
	{
		public static Vector3 mousePosition { get { return Engine.Touch ?? new Vector3(); } }

		public static bool GetKey(KeyCode key)
		{
			return Engine.Keys.Contains(key);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return Engine.Keys.Contains(key);
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && Engine.Touch != null;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Mathf
	{
		public static float Floor(float f)
		{
			return (float)Math.Floor(f);
		}
	}

	// The player's part, driven by the start: the loaded scene's objects and the frame loop.
	public static class Engine
	{
		public static readonly List<GameObject> Objects = new List<GameObject>();
		// Builds the objects of the scene with that index and answers its name.
		public static Func<int, string> BuildScene;
		public static float FrameTime = 1 / 30f;
		public static readonly HashSet<KeyCode> Keys = new HashSet<KeyCode>();
		public static Vector3? Touch;
		public static bool HasQuit;
		internal static readonly List<GameObject> destroyed = new List<GameObject>();
		internal static int levelToLoad = -1;

		public static void Load(int index)
		{
			Objects.Clear();
			destroyed.Clear();
			levelToLoad = -1;
			Application.loadedLevel = index;
			Application.loadedLevelName = BuildScene(index);
		}

		// Start runs once before a script's first Update; Update runs on the active objects'
		// enabled scripts; destroyed objects and a level load take effect at the end.
		public static void Frame()
		{
			Time.deltaTime = FrameTime * Time.timeScale;
			Each(behaviour => { if (!behaviour.started) { behaviour.started = true; behaviour.Call("Start", null); } });
			Each(behaviour => { if (behaviour.started) behaviour.Call("Update", null); });
			Objects.RemoveAll(destroyed.Contains);
			destroyed.Clear();
			if (levelToLoad >= 0)
				Load(levelToLoad);
		}

		static void Each(Action<MonoBehaviour> message)
		{
			foreach (var o in Objects.ToArray())
				foreach (var behaviour in o.components.OfType<MonoBehaviour>().ToArray())
					if (o.activeSelf && behaviour.enabled)
						message(behaviour);
		}
	}
}
