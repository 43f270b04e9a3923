// Stand-in for the Unity engine (UnityEngine): not Unity, and not rebuilt from it. It holds only
// the members that the scripts in src/ call, and runs them the way Unity's player does (see
// Runtime.cs beside this file). Nothing is drawn and no sound is played.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Stands in for the engine: each GameObject adds itself to Runtime.objects when built and
	/// carries its components, while the static classes read or record through Runtime the frame
	/// time, touch, keys, labels, scene loads, quitting and saved ints.
	/// </summary>
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object o)
		{
			return o != null && !o.destroyed;
		}

		/// <summary>
		/// Only a GameObject is removed here; destroying a component does nothing in this stub,
		/// whereas Unity removes that component.
		/// </summary>
		public static void Destroy(Object o)
		{
			if (o is GameObject g)
			{
				Runtime.Remove(g);
			}
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public Transform transform;
		public string tag = "Untagged";
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Runtime.objects.Add(this);
		}

		public bool activeSelf => active;

		public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			if (component is Transform t)
			{
				components.Remove(transform);
				transform = t;
			}
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
			{
				if (c is T found)
				{
					return found;
				}
			}
			return null;
		}

		public void SetActive(bool value)
		{
			if (active == value)
			{
				return;
			}
			List<GameObject> tree = transform.Tree();
			List<bool> before = tree.ConvertAll(g => g.activeInHierarchy);
			active = value;
			for (int i = 0; i < tree.Count; i++)
			{
				if (before[i] != tree[i].activeInHierarchy)
				{
					Runtime.ActiveChanged(tree[i], value);
				}
			}
		}

		public void SendMessage(string methodName)
		{
			foreach (MonoBehaviour b in Runtime.Behaviours(this))
			{
				Runtime.Send(b, methodName);
			}
		}

		public static GameObject Find(string name)
		{
			return Runtime.objects.Find(g => g.name == name && g.activeInHierarchy);
		}

		public static GameObject FindWithTag(string tag)
		{
			return Runtime.objects.Find(g => g.tag == tag && g.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return FindWithTag(tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Runtime.objects.FindAll(g => g.tag == tag && g.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;

		public string tag
		{
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool awoken;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value)
				{
					return;
				}
				isEnabled = value;
				if (awoken && this is MonoBehaviour m && gameObject.activeInHierarchy)
				{
					Runtime.Send(m, value ? "OnEnable" : "OnDisable");
				}
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke(string methodName, float time)
		{
			Runtime.AddInvoke(this, methodName, time, 0f);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Runtime.AddInvoke(this, methodName, time, repeatRate);
		}

		public void StartCoroutine(IEnumerator routine)
		{
			Runtime.AddCoroutine(this, routine);
		}

		public void StartCoroutine(string methodName)
		{
			Runtime.AddCoroutine(this, (IEnumerator)Runtime.Send(this, methodName));
		}
	}

	public class Transform : Component
	{
		/// <summary>
		/// These are plain fields here: setting position moves no children, and rotation and
		/// localEulerAngles don't follow each other, unlike Unity, where they are linked.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localEulerAngles;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		internal Transform parent;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 right => rotation * new Vector3(1f, 0f, 0f);

		public void SetParent(Transform p)
		{
			parent?.children.Remove(this);
			parent = p;
			p?.children.Add(this);
		}

		internal List<GameObject> Tree()
		{
			List<GameObject> tree = new List<GameObject> { gameObject };
			foreach (Transform child in children)
			{
				tree.AddRange(child.Tree());
			}
			return tree;
		}
	}

	public class RectTransform : Transform
	{
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Vector3 size = new Vector3(1f, 1f, 1f);
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value)
		{
			bools[name] = value;
		}

		public bool GetBool(string name)
		{
			return bools.TryGetValue(name, out bool value) && value;
		}
	}

	public class Animation : Behaviour
	{
	}

	public class AudioSource : Behaviour
	{
	}

	public class AudioClip : Object
	{
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class Camera : Behaviour
	{
	}

	public interface ICanvasRaycastFilter
	{
		bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0f);
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3(0f, 0f, 0f);

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity => new Quaternion(0f, 0f, 0f, 1f);

		/// <summary>
		/// The rotation that faces forward with y up: its columns are right, up and forward.
		/// </summary>
		public static Quaternion LookRotation(Vector3 forward)
		{
			Vector3 f = Normalized(forward);
			Vector3 r = Normalized(Cross(new Vector3(0f, 1f, 0f), f));
			Vector3 u = Cross(f, r);
			float trace = r.x + u.y + f.z;
			if (trace > 0f)
			{
				float s = (float)Math.Sqrt(trace + 1f) * 2f;
				return new Quaternion((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, 0.25f * s);
			}
			if (r.x > u.y && r.x > f.z)
			{
				float s = (float)Math.Sqrt(1f + r.x - u.y - f.z) * 2f;
				return new Quaternion(0.25f * s, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
			}
			if (u.y > f.z)
			{
				float s = (float)Math.Sqrt(1f + u.y - r.x - f.z) * 2f;
				return new Quaternion((u.x + r.y) / s, 0.25f * s, (f.y + u.z) / s, (f.x - r.z) / s);
			}
			float s2 = (float)Math.Sqrt(1f + f.z - r.x - u.y) * 2f;
			return new Quaternion((f.x + r.z) / s2, (f.y + u.z) / s2, 0.25f * s2, (r.y - u.x) / s2);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 axis = new Vector3(q.x, q.y, q.z);
			Vector3 t = Cross(axis, v) * 2f;
			return v + t * q.w + Cross(axis, t);
		}

		static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		static Vector3 Normalized(Vector3 v)
		{
			float length = (float)Math.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z);
			return length > 0f ? v * (1f / length) : new Vector3(0f, 0f, 1f);
		}
	}

	public struct Matrix4x4
	{
		public Vector3 position;
		public Quaternion rotation;
		public Vector3 scale;

		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
		{
			return new Matrix4x4 { position = pos, rotation = q, scale = s };
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public class GUIStyle
	{
	}

	public static class GUI
	{
		public static Matrix4x4 matrix;

		/// <summary>Shown only where matrix puts the label's corner inside the screen.</summary>
		public static void Label(Rect position, string text, GUIStyle style)
		{
			// Records the text in Runtime.Labels instead of drawing it as Unity does, and any
			// rotation in matrix is ignored.
			float x = matrix.position.x + position.x * matrix.scale.x;
			float y = matrix.position.y + position.y * matrix.scale.y;
			if (x >= 0f && x < Screen.width && y >= 0f && y < Screen.height)
			{
				Runtime.Labels.Add(text);
			}
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed sizes in this stub, whereas Unity reports the real display's size.
		/// </summary>
		public static int width = 1024;
		public static int height = 768;
		public static int sleepTimeout;
	}

	public static class Time
	{
		public static float timeScale = 1f;

		public static float deltaTime => Runtime.FrameSeconds * timeScale;

		/// <summary>
		/// Unsmoothed here: the same value as deltaTime, unlike Unity.
		/// </summary>
		public static float smoothDeltaTime => deltaTime;
	}

	public static class Input
	{
		public static bool GetMouseButton(int button)
		{
			// Only button 0 answers here, from Runtime's finger state, whereas Unity reports every
			// mouse button.
			return button == 0 && Runtime.FingerDown;
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return Runtime.keyUpThisFrame == key;
		}
	}

	public enum KeyCode
	{
		None,
		Escape
	}

	public enum WrapMode
	{
		Default,
		Once,
		Loop,
		PingPong,
		ClampForever
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine("Error: " + message);
		}
	}

	public static class Application
	{
		/// <summary>The bundle identifier of the player settings.</summary>
		public static string identifier => "com.samplestudio.swimmingrace";

		public static void LoadLevelAsync(string name)
		{
			Runtime.RequestLoad(name);
		}

		public static void Quit()
		{
			// Only sets a flag here; Unity's player would quit.
			Runtime.QuitRequested = true;
		}

		public static void OpenURL(string url)
		{
			// Prints the link instead of opening it as Unity does.
			Console.WriteLine("Open URL: " + url);
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Only ints are kept, as key=value lines in this file in the working directory, and
		/// written only by Save; Unity keeps prefs in the platform's own store.
		/// </summary>
		public const string File = "PlayerPrefs.txt";
		static Dictionary<string, int> ints;

		static Dictionary<string, int> Ints()
		{
			if (ints == null)
			{
				ints = new Dictionary<string, int>();
				if (System.IO.File.Exists(File))
				{
					foreach (string line in System.IO.File.ReadAllLines(File))
					{
						int eq = line.LastIndexOf('=');
						ints[line.Substring(0, eq)] = int.Parse(line.Substring(eq + 1));
					}
				}
			}
			return ints;
		}

		public static int GetInt(string key)
		{
			return GetInt(key, 0);
		}

		public static int GetInt(string key, int defaultValue)
		{
			return Ints().TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Ints()[key] = value;
		}

		public static void DeleteAll()
		{
			Ints().Clear();
		}

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in Ints())
			{
				lines.Add(pair.Key + "=" + pair.Value);
			}
			System.IO.File.WriteAllLines(File, lines);
		}
	}
}
