// Stand-in for the Unity engine, which can't be had here: only the members the scripts in src/
// call, each doing the plain work its callers expect, and a few hooks for the host in example/.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Unlike Unity's Object, this class has no equality operator that makes a destroyed object
	/// equal null. A destroyed object still compares non-null here and is told apart only by
	/// destroyed.
	/// </summary>
	public class Object
	{
		public string name;

		// Hook: set once the object is taken out of play.
		public bool destroyed;

		/// <summary>
		/// Unity defers the actual destruction until after the current frame's Update loop; this
		/// stub marks the object destroyed at once.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj != null)
				obj.destroyed = true;
		}

		public override string ToString()
		{
			return name;
		}
	}

	public class GameObject : Object
	{
		// Hook: the live objects of the loaded scene.
		public static List<GameObject> scene = new List<GameObject>();

		public bool active = true;
		public Transform transform = new Transform();
		string tagName = "Untagged";
		public List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
		}

		// As in the engine, a destroyed object can't be read.
		public string tag
		{
			get
			{
				// Unity reports access to a destroyed object with a MissingReferenceException;
				// this stub throws InvalidOperationException instead.
				if (destroyed)
					throw new InvalidOperationException("the object " + name + " has been destroyed");
				return tagName;
			}
			set { tagName = value; }
		}

		// Hook: puts a component on this object.
		public T Attach<T>(T component) where T : Component
		{
			component.gameObject = this;
			component.name = name;
			components.Add(component);
			return component;
		}

		public static GameObject Find(string name)
		{
			return scene.Find(o => o.name == name && o.active && !o.destroyed);
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			SendMessage(methodName, null, options);
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
			{
				MethodInfo method = c.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				if (!(c is MonoBehaviour) || method == null)
					continue;
				received = true;
				object result = method.Invoke(c, method.GetParameters().Length == 0 ? null : new[] { value });
				if (result is IEnumerator routine)
					((MonoBehaviour)c).StartCoroutine(routine);
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.Log("SendMessage " + methodName + " has no receiver on " + name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public bool active
		{
			get { return gameObject.active; }
			set { gameObject.active = value; }
		}

		public AudioSource audio
		{
			get { return (AudioSource)gameObject.components.Find(c => c is AudioSource); }
		}
	}

	public class MonoBehaviour : Component
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double resumeAt;
		}

		static List<Routine> routines = new List<Routine>();

		// Scaled seconds since the run began; WaitForSeconds counts on it.
		static double clock;

		public void StartCoroutine(IEnumerator routine)
		{
			Resume(new Routine { owner = this, body = routine });
		}

		static void Resume(Routine r)
		{
			routines.Remove(r);
			if (!r.body.MoveNext())
				return;
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.resumeAt = clock + (wait == null ? 0 : wait.seconds);
			routines.Add(r);
		}

		// Hook: moves scaled time on by one frame and resumes each coroutine whose wait is over.
		public static void StepCoroutines(float deltaTime)
		{
			clock += deltaTime * Time.timeScale;
			foreach (Routine r in routines.ToArray())
			{
				if (r.owner.gameObject.destroyed)
					routines.Remove(r);
				else if (r.resumeAt <= clock + 1e-4)
					Resume(r);
			}
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class Transform : Object
	{
		public Vector3 position;
	}

	public class GUIElement : Component
	{
		// Hook: the element's rectangle on the screen, in pixels.
		public Rect screenRect;

		public bool HitTest(Vector3 point)
		{
			return point.x >= screenRect.x && point.x < screenRect.x + screenRect.width
				&& point.y >= screenRect.y && point.y < screenRect.y + screenRect.height;
		}
	}

	public class GUITexture : GUIElement
	{
		public Texture texture;
	}

	public class GUIText : GUIElement
	{
		public string text;
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public void Play()
		{
			Console.WriteLine("audio " + name + ": play");
		}

		public void Stop()
		{
			Console.WriteLine("audio " + name + ": stop");
		}

		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine("audio " + name + ": one shot " + clip);
		}
	}

	public static class PlayerPrefs
	{
		// Hook: every stored value, kept in memory for the run.
		public static SortedDictionary<string, int> values = new SortedDictionary<string, int>(StringComparer.Ordinal);

		public static int GetInt(string key)
		{
			return GetInt(key, 0);
		}

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}
	}

	public enum TouchPhase
	{
		Began,
		Ended
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public enum KeyCode
	{
		None,
		Escape
	}

	public static class Input
	{
		// Hooks: what the host reports for the current frame.
		public static Touch[] touches = new Touch[0];
		public static bool mouseButtonDown;
		public static Vector3 mousePosition;
		public static KeyCode heldKey;

		public static int touchCount
		{
			get { return touches.Length; }
		}

		/// <summary>
		/// Unity's GetMouseButtonDown answers for buttons 0, 1 and 2; this stub reports a press
		/// only for button 0.
		/// </summary>
		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && mouseButtonDown;
		}

		/// <summary>
		/// Unity's GetKey is true for every key held at once; here only the one key the host
		/// reported for the frame can be held.
		/// </summary>
		public static bool GetKey(KeyCode key)
		{
			return key == heldKey;
		}
	}

	public enum RuntimePlatform
	{
		LinuxPlayer,
		Android
	}

	public enum SendMessageOptions
	{
		RequireReceiver,
		DontRequireReceiver
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;

		// Hooks: the scene asked for, loaded by the host after the frame, and whether Quit was called.
		public static string levelToLoad;
		public static bool quitting;

		public static void LoadLevel(string name)
		{
			levelToLoad = name;
		}

		public static void Quit()
		{
			Console.WriteLine("application: quit");
			quitting = true;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("application: open " + url);
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 800;
	}

	public static class GUI
	{
		public static void Box(Rect position, string text, GUIStyle style)
		{
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "box {0:0.##},{1:0.##} {2:0.##}x{3:0.##} \"{4}\" {5}",
				position.x, position.y, position.width, position.height, text, style == null ? null : style.name));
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
	}

	public class GUIStyle
	{
		public string name;
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0);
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
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Collision
	{
		public GameObject gameObject;
	}
}
