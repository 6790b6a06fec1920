// Stand-in for the Unity engine, which does not run on these machines: only the members the game's
// scripts call, with the engine behaviour they rely on, and a frame loop (Engine) that a host drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		static bool IsNull(Object o)
		{
			return ReferenceEquals(o, null) || o.destroyed;
		}

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			return IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object o)
		{
			return this == o as Object;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// The first component of that type on an active object of the current scene, or null.
		/// </summary>
		public static Object FindObjectOfType(Type type)
		{
			foreach(GameObject go in Engine.objects)
			{
				if(go.activeSelf)
				{
					foreach(Component c in go.components)
					{
						if(type.IsInstanceOfType(c))
						{
							return c;
						}
					}
				}
			}
			return null;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public bool activeSelf { get; private set; }
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		/// <summary>
		/// Calls the named method on every component of this object, as physics does with
		/// OnTriggerEnter; inactive objects get no messages.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			if(!activeSelf)
			{
				return;
			}
			foreach(Component c in components.ToArray())
			{
				MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if(m != null)
				{
					m.Invoke(c, m.GetParameters().Length == 0 ? null : new object[] { value });
				}
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		class Routine
		{
			public string name;
			public IEnumerator body;
			public int frame;
		}

		readonly List<Routine> routines = new List<Routine>();
		internal bool awoken, started;

		internal void Call(string methodName)
		{
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if(m != null)
			{
				m.Invoke(this, null);
			}
		}

		/// <summary>
		/// Runs the named IEnumerator method at once up to its first yield, then once a frame after
		/// the Updates, from the next frame on.
		/// </summary>
		public void StartCoroutine(string methodName)
		{
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			Routine r = new Routine { name = methodName, body = (IEnumerator)m.Invoke(this, null), frame = Engine.frameCount };
			routines.Add(r);
			if(!r.body.MoveNext())
			{
				routines.Remove(r);
			}
		}

		public void StopCoroutine(string methodName)
		{
			routines.RemoveAll(r => r.name == methodName);
		}

		internal void ResumeCoroutines()
		{
			foreach(Routine r in routines.ToArray())
			{
				if(r.frame < Engine.frameCount && routines.Contains(r) && !r.body.MoveNext())
				{
					routines.Remove(r);
				}
			}
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		public Vector3 forward = new Vector3(0f, 0f, 1f);

		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			float length = (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
			if(length > 0f)
			{
				forward = new Vector3(d.x / length, d.y / length, d.z / length);
			}
		}
	}

	public class Collider : Component
	{
	}

	/// <summary>
	/// Plays one placeholder clip of clipLength seconds; nothing is drawn.
	/// </summary>
	public class Animation : Behaviour
	{
		public float clipLength;
		bool playing;
		float startTime;

		public bool isPlaying
		{
			get { return playing && Time.unscaledTime - startTime < clipLength; }
		}

		public void Rewind()
		{
			startTime = Time.unscaledTime;
		}

		public void Play()
		{
			if(!isPlaying)
			{
				startTime = Time.unscaledTime;
			}
			playing = true;
		}
	}

	public class SpriteRenderer : Component
	{
		public bool enabled = true;
		public Color color = new Color(1f, 1f, 1f, 1f);
		public int sortingOrder;
	}

	/// <summary>
	/// The device's audio: a played clip is written as one line "sound NAME".
	/// </summary>
	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine("sound " + clip.name);
		}
	}

	/// <summary>
	/// A blank placeholder clip with only a name.
	/// </summary>
	public class AudioClip : Object
	{
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float unscaledTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute
	{
	}

	public enum KeyCode
	{
		Escape,
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

		public static bool GetKeyDown(KeyCode key)
		{
			return down.Contains(key);
		}
	}

	public enum SystemLanguage
	{
		Chinese,
		English,
		French,
		German,
		Italian,
		Japanese,
		Korean,
		Portuguese,
		Russian,
		Spanish,
		Unknown,
	}

	public static class Application
	{
		public static string identifier
		{
			get { return Assembly.GetEntryAssembly().GetName().Name; }
		}

		/// <summary>
		/// The language of this machine's current culture, Unknown when it has none of the listed.
		/// </summary>
		public static SystemLanguage systemLanguage
		{
			get
			{
				CultureInfo culture = CultureInfo.CurrentUICulture;
				string language = (culture.IsNeutralCulture ? culture : culture.Parent).EnglishName;
				SystemLanguage value;
				return Enum.TryParse(language, out value) ? value : SystemLanguage.Unknown;
			}
		}
	}

	public static class SystemInfo
	{
		public static string deviceModel
		{
			get { return Environment.MachineName; }
		}

		public static string operatingSystem
		{
			get { return RuntimeInformation.OSDescription; }
		}
	}

	/// <summary>
	/// Kept in memory for the run of the program.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}

	/// <summary>
	/// The host's side of the engine: scenes, frames and the device's keys.
	/// </summary>
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static int frameCount;

		/// <summary>
		/// Starts a new scene: every object of the old one is destroyed.
		/// </summary>
		public static void NewScene()
		{
			foreach(GameObject go in objects)
			{
				go.destroyed = true;
				foreach(Component c in go.components)
				{
					c.destroyed = true;
				}
			}
			objects.Clear();
			Input.down.Clear();
		}

		/// <summary>
		/// The key counts as pressed during the next frame only.
		/// </summary>
		public static void PressKey(KeyCode key)
		{
			Input.down.Add(key);
		}

		public static void Frame(float deltaTime)
		{
			frameCount++;
			Time.deltaTime = deltaTime;
			Time.unscaledDeltaTime = deltaTime;
			Time.unscaledTime += deltaTime;
			foreach(MonoBehaviour b in Behaviours())
			{
				if(!b.awoken && b.gameObject.activeSelf)
				{
					b.awoken = true;
					b.Call("Awake");
				}
			}
			foreach(MonoBehaviour b in Behaviours())
			{
				if(!b.started && b.gameObject.activeSelf && b.enabled)
				{
					b.started = true;
					b.Call("Start");
				}
			}
			foreach(MonoBehaviour b in Behaviours())
			{
				if(b.started && b.gameObject.activeSelf && b.enabled && !b.destroyed)
				{
					b.Call("Update");
				}
			}
			foreach(MonoBehaviour b in Behaviours())
			{
				if(!b.destroyed)
				{
					b.ResumeCoroutines();
				}
			}
			Input.down.Clear();
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach(GameObject go in objects)
			{
				foreach(Component c in go.components)
				{
					if(c is MonoBehaviour)
					{
						list.Add((MonoBehaviour)c);
					}
				}
			}
			return list;
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public float fillAmount = 1f;
	}
}
