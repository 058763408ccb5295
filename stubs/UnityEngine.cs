// Stand-in for the Unity 4 engine, which cannot be had here: no renderer, scene files, assets or clock.
// It holds only the members that the scripts in src/ call, plus the few marked "host" that the example
// and the tests use to play the engine's part (build the scene, send messages, click, press a key).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Objects are compared and destroyed the same way in every test, since each one counts as live
	/// until Destroy marks it.
	/// </summary>
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		public static implicit operator bool(Object obj)
		{
			return (object)obj != null && !obj.destroyed;
		}

		public override string ToString()
		{
			return name;
		}

		/// <summary>
		/// The object is marked at once, whereas Unity delays destruction until after the current
		/// Update. A destroyed GameObject's components are not marked here, though Unity destroys
		/// them with it.
		/// </summary>
		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
			GameObject.live.Remove(obj as GameObject);
		}

		/// <summary>
		/// Only a GameObject can be cloned here, the rotation is ignored and children are not
		/// copied, unlike Unity. Each component is a shallow field copy, so the clone's components
		/// share any referenced objects with the source's.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.transform.position = position;
			foreach (Component c in source.components.Where(c => !(c is Transform)))
			{
				copy.Add((Component)c.MemberwiseClone());
			}
			return copy;
		}
	}

	public class GameObject : Object
	{
		public static readonly List<GameObject> live = new List<GameObject>(); // host: the scene's objects

		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			live.Add(this);
		}

		public static GameObject Find(string name)
		{
			return live.Find(g => g.name == name);
		}

		/// <summary>
		/// Any tag string is accepted and an unmatched one gives null, whereas Unity throws for a
		/// tag not defined in its tag manager.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			return live.Find(g => g.tag == tag);
		}

		internal T Add<T>(T component) where T : Component
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return Add(new T());
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			if (!Receive(methodName, value) && options == SendMessageOptions.RequireReceiver)
			{
				Console.Error.WriteLine("SendMessage " + methodName + " has no receiver!");
			}
		}

		// Calls the method, public or private, on each component that has it.
		internal bool Receive(string methodName, object value)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
			{
				MethodInfo method = c.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				if (method == null)
				{
					continue;
				}
				method.Invoke(c, method.GetParameters().Length == 0 ? null : new[] { value });
				received = true;
			}
			return received;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public AudioSource audio
		{
			get { return GetComponent<AudioSource>(); }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			for (Transform t = transform; t != null; t = t.parent)
			{
				received |= t.gameObject.Receive(methodName, value);
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
			{
				Console.Error.WriteLine("SendMessageUpwards " + methodName + " has no receiver!");
			}
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Transform parent;
	}

	public class MonoBehaviour : Component
	{
		// There is no clock: each WaitForSeconds elapses at once.
		public void StartCoroutine(IEnumerator routine)
		{
			while (routine.MoveNext())
			{
			}
		}
	}

	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds)
		{
		}
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public ContactPoint[] contacts;
	}

	public struct ContactPoint
	{
		public Vector3 point;
		public Vector3 normal;
		public Collider otherCollider;
	}

	public class Camera : Component
	{
		public static Camera main
		{
			get
			{
				GameObject camera = GameObject.FindGameObjectWithTag("MainCamera");
				return camera ? camera.GetComponent<Camera>() : null;
			}
		}

		// No projection: one world unit is one pixel, with the camera at the screen's centre.
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 eye = transform.position;
			return new Vector3(Screen.width / 2f + position.x - eye.x, Screen.height / 2f + position.y - eye.y, position.z - eye.z);
		}
	}

	public class Animator : Component
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public string currentState; // host: layer 0's current state
		public string nextState; // host: layer 0's next state

		public void SetFloat(string name, float value)
		{
			values[name] = value;
		}

		public float GetFloat(string name)
		{
			object value;
			return values.TryGetValue(name, out value) ? (float)value : 0;
		}

		public void SetBool(string name, bool value)
		{
			values[name] = value;
		}

		public bool GetBool(string name)
		{
			object value;
			return values.TryGetValue(name, out value) && (bool)value;
		}

		/// <summary>
		/// layerIndex is ignored: every layer reports the one state the host set.
		/// </summary>
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			return new AnimatorStateInfo { name = currentState };
		}

		public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex)
		{
			return new AnimatorStateInfo { name = nextState };
		}
	}

	public struct AnimatorStateInfo
	{
		internal string name;

		public bool IsName(string name)
		{
			return this.name == name;
		}
	}

	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}

		public void PlayOneShot(AudioClip clip)
		{
			isPlaying = true;
		}
	}

	public class Texture : Object
	{
	}

	public class Font : Object
	{
	}

	public static class Resources
	{
		// No assets exist here.
		public static Object Load(string path)
		{
			return null;
		}
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public int fontSize;
		public Font font;
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI
	{
		public static int depth;
		public static Color backgroundColor;
		public static Vector3? click; // host: this frame's click, in screen pixels from the top left
		public static readonly List<string> drawn = new List<string>(); // host: what this frame drew

		static bool Clicked(Rect position)
		{
			if (click == null || !position.Contains(click.Value))
			{
				return false;
			}
			click = null;
			return true;
		}

		public static bool Button(Rect position, Texture image)
		{
			drawn.Add("Button " + image + " at " + position);
			return Clicked(position);
		}

		public static void Label(Rect position, Texture image)
		{
			drawn.Add("Label " + image + " at " + position);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			drawn.Add("Label " + text + " at " + position);
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
		{
			drawn.Add("Texture " + image + " at " + position);
		}

		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			Vector3 at = click.GetValueOrDefault();
			if (Clicked(position))
			{
				value = leftValue + (at.x - position.x) / position.width * (rightValue - leftValue);
			}
			return Math.Max(leftValue, Math.Min(rightValue, value));
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector3 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString()
		{
			return string.Format("(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})", x, y, width, height);
		}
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

		public static Color red
		{
			get { return new Color(1, 0, 0, 1); }
		}

		public static Color white
		{
			get { return new Color(1, 1, 1, 1); }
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

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}
	}

	public struct Quaternion
	{
		public static Quaternion identity
		{
			get { return new Quaternion(); }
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

	public static class Debug
	{
		// No renderer: nothing is drawn.
		public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration)
		{
		}
	}

	// Stored in a file outside the project, so that each run reads back what the last one saved.
	public static class PlayerPrefs
	{
		public static string path = Path.Combine(Path.GetTempPath(), "unity-playerprefs.txt"); // host
		static Dictionary<string, object> prefs;

		static Dictionary<string, object> Prefs
		{
			get
			{
				if (prefs == null)
				{
					prefs = new Dictionary<string, object>();
					foreach (string[] line in File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split('\t')) : new string[0][])
					{
						prefs[line[0]] = line[1] == "i" ? int.Parse(line[2]) : line[1] == "f" ? float.Parse(line[2], CultureInfo.InvariantCulture) : (object)line[2];
					}
				}
				return prefs;
			}
		}

		static T Get<T>(string key, T defaultValue)
		{
			object value;
			return Prefs.TryGetValue(key, out value) && value is T ? (T)value : defaultValue;
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			return Get(key, defaultValue);
		}

		public static float GetFloat(string key, float defaultValue = 0)
		{
			return Get(key, defaultValue);
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return Get(key, defaultValue);
		}

		public static void SetInt(string key, int value)
		{
			Prefs[key] = value;
		}

		public static void SetFloat(string key, float value)
		{
			Prefs[key] = value;
		}

		public static void SetString(string key, string value)
		{
			Prefs[key] = value;
		}

		public static void DeleteAll()
		{
			prefs = new Dictionary<string, object>();
		}

		public static void Save()
		{
			File.WriteAllLines(path, Prefs.Select(p => p.Key + "\t" + (p.Value is int ? "i" : p.Value is float ? "f" : "s") + "\t" + string.Format(CultureInfo.InvariantCulture, "{0}", p.Value)));
		}
	}

	public static class Application
	{
		public static RuntimePlatform platform; // host
		public static string loadedLevelName;
		public static bool hasQuit; // host: Quit was called

		// There are no scene files: loading a level records its name.
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
		}

		/// <summary>
		/// Nothing is returned here, where Unity returns an AsyncOperation, and the level counts as
		/// loaded at once.
		/// </summary>
		public static void LoadLevelAsync(string name)
		{
			LoadLevel(name);
		}

		public static void Quit()
		{
			hasQuit = true;
		}
	}

	public static class Input
	{
		public static KeyCode pressed; // host: the key pressed this frame

		/// <summary>
		/// The pressed key stays down until the host resets it, and it reads as both down and up in
		/// the same frame. In Unity, GetKeyDown and GetKeyUp are each true only in the frame of the
		/// press or the release.
		/// </summary>
		public static bool GetKeyDown(KeyCode key)
		{
			return key == pressed;
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return key == pressed;
		}
	}

	public static class Screen
	{
		public static int width = 1280; // host: set before components are made
		public static int height = 720;
	}

	public static class Time
	{
		public static float deltaTime; // host
	}

	public enum KeyCode { None, Escape }

	public enum RuntimePlatform { LinuxPlayer, Android }

	public enum ScaleMode { ScaleToFit }

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
}
