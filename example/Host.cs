// The host: plays the engine's part for the scripts. It builds each scene from the scene table,
// fills the scripts' fields with blank named placeholders, runs frames and turns commands into input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Host
{
	// The scripts each scene holds, each on its own object named after it.
	static readonly Dictionary<string, string[]> scenes = new Dictionary<string, string[]>
	{
		{ "MainMenu", new[] { "MainMenu" } },
		{ "Settings", new[] { "Setting" } },
		{ "SelectLeague", new[] { "SelectLeague" } },
		{ "EngTeam", new[] { "EngTeams" } },
		{ "SpaTeam", new[] { "SpaTeams" } },
		{ "IntTeam", new[] { "InterTeams" } },
		{ "SelectTournament", new[] { "SelectTournament" } },
		{ "Tournament", new[] { "Tournament" } },
		{ "EngTour", new[] { "EngTour" } },
		{ "ChampTour", new[] { "ChampTour" } },
		{ "InterTour", new[] { "InterTour" } },
		{ "Football_match", new[] { "Pause", "HeyzAp" } },
	};

	/// <summary>
	/// Scene table entries and Load's fallback are looked up as type names in the assembly that
	/// holds MainMenu, so only scripts compiled with it can be loaded.
	/// </summary>
	static readonly Assembly scriptAssembly = typeof(MainMenu).Assembly;
	/// <summary>
	/// Each frame moves coroutine time on by 0.05 scaled seconds, so "wait 1" runs Math.Round(1 /
	/// 0.05) = 20 frames, "wait 0.1" runs 2 and "wait 0.02" runs none.
	/// </summary>
	const float frameTime = 0.05f;
	static readonly Touch[] noTouch = new Touch[0];

	List<MonoBehaviour> scripts = new List<MonoBehaviour>();
	int elements;

	public Host()
	{
		// Set before the first Load, so the menu's Awake and Start already see Android.
		Application.platform = RuntimePlatform.Android;
		Load("MainMenu");
	}

	/// <summary>
	/// Runs one command; false once the game has quit.
	/// </summary>
	public bool Run(string line)
	{
		// A blank line gives the command "" and is passed over silently. Extra words are ignored,
		// except by set, which needs exactly three.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string command = words.Length > 0 ? words[0] : "";
		string arg = words.Length > 1 ? words[1] : "";
		float seconds;
		int value;
		KeyCode key;
		// A key name that Enum.TryParse rejects, a wait without a number or a malformed set falls
		// through every branch and is reported as an unknown command.
		if (command == "tap")
			Tap(arg);
		else if (command == "key" && Enum.TryParse(arg, out key))
			Frame(noTouch, false, new Vector3(), key);
		else if (command == "wait" && float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
			for (int i = 0; i < Math.Round(seconds / frameTime); i++)
				Frame(noTouch, false, new Vector3(), KeyCode.None);
		else if (command == "hit")
			Hit(arg);
		else if (command == "draw")
			foreach (MonoBehaviour script in Live())
				Call(script, "OnGUI");
		else if (command == "set" && words.Length == 3 && int.TryParse(words[2], out value))
			PlayerPrefs.SetInt(arg, value);
		else if (command == "prefs")
			foreach (KeyValuePair<string, int> pref in PlayerPrefs.values)
				Console.WriteLine(pref.Key + " " + pref.Value);
		else if (command == "show")
			Show();
		else if (command == "load")
			Load(arg);
		else if (command != "")
			Console.WriteLine("unknown command: " + line);
		return !Application.quitting;
	}

	public void Load(string name)
	{
		string[] names;
		// A name that is not in the table loads as a one-script scene when a MonoBehaviour
		// subclass of that name exists. For example, "load FullTime" gives one object, FullTime,
		// holding that script.
		if (!scenes.TryGetValue(name, out names))
		{
			Type type = scriptAssembly.GetType(name);
			if (type == null || !type.IsSubclassOf(typeof(MonoBehaviour)))
			{
				Console.WriteLine("unknown scene: " + name);
				return;
			}
			names = new[] { name };
		}
		// Old objects are marked destroyed before the list is emptied. The next StepCoroutines
		// then drops the old scripts' coroutines, and any kept reference to an old object reads as
		// destroyed.
		foreach (GameObject old in GameObject.scene)
			UnityEngine.Object.Destroy(old);
		GameObject.scene.Clear();
		scripts.Clear();
		// Resetting the count makes each scene's first placeholder element start again in cell (0,
		// 0).
		elements = 0;
		Console.WriteLine("scene " + name);
		foreach (string scriptName in names)
		{
			GameObject holder = new GameObject(scriptName);
			// The AudioSource goes on first so the script's audio property finds it. Attach names
			// it after the holder, which is why audio lines print the script's name.
			holder.Attach(new AudioSource());
			MonoBehaviour script = holder.Attach((MonoBehaviour)Activator.CreateInstance(scriptAssembly.GetType(scriptName)));
			Fill(script);
			scripts.Add(script);
		}
		// All Awake calls finish before any Start. The loops walk snapshots, so a call that
		// changes the list can't throw them off.
		foreach (MonoBehaviour script in scripts.ToArray())
			Call(script, "Awake");
		foreach (MonoBehaviour script in scripts.ToArray())
			Call(script, "Start");
	}

	// What the inspector would hold: a placeholder for each public field, chosen by its type.
	void Fill(MonoBehaviour script)
	{
		// Only public instance fields declared on the script's own class get placeholders.
		// Inherited fields, and fields of any type not matched below, keep what the constructor
		// left.
		foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			Type type = field.FieldType;
			string name = field.Name;
			object value = null;
			if (type.IsSubclassOf(typeof(GUIElement)))
				value = Element(type, name);
			else if (type == typeof(GUITexture[]))
			{
				// Three entries named field[0] to field[2], each an element of its own, with only
				// the first active.
				GUITexture[] entries = new GUITexture[3];
				for (int i = 0; i < entries.Length; i++)
				{
					entries[i] = (GUITexture)Element(typeof(GUITexture), name + "[" + i + "]");
					entries[i].active = i == 0;
				}
				value = entries;
			}
			else if (type == typeof(Texture2D[]) || type == typeof(string[]))
			{
				// Fifteen entries, indexes 0 to 14, each named field[i]. A texture array holds
				// Texture2D objects of those names; a string array holds the names themselves.
				Array entries = Array.CreateInstance(type.GetElementType(), 15);
				for (int i = 0; i < entries.Length; i++)
					entries.SetValue(type == typeof(string[]) ? (object)(name + "[" + i + "]") : new Texture2D { name = name + "[" + i + "]" }, i);
				value = entries;
			}
			else if (type == typeof(AudioClip))
				value = new AudioClip { name = name };
			else if (type == typeof(GUIStyle))
				value = new GUIStyle { name = name };
			else if (type == typeof(Transform))
				value = new Transform { name = name };
			else if (type == typeof(GameObject))
				value = new GameObject(name) { active = false };
			if (value != null)
				field.SetValue(script, value);
		}
	}

	// An element on its own object, in its own cell of a grid of 160x100 on the 1280x800 screen.
	GUIElement Element(Type type, string name)
	{
		GUIElement element = new GameObject(name).Attach((GUIElement)Activator.CreateInstance(type));
		// Eight cells of 160 fill a row, so element n goes to column n % 8 and row n / 8. For
		// example, n = 9 gets Rect(160, 100, 160, 100), centred at (240, 150).
		element.screenRect = new Rect(elements % 8 * 160, elements / 8 * 100, 160, 100);
		elements++;
		return element;
	}

	void Tap(string name)
	{
		// Finds the first component of that name in scene order, even on an inactive or destroyed
		// object.
		GUIElement element = (GUIElement)GameObject.scene.SelectMany(o => o.components).FirstOrDefault(c => c is GUIElement && c.name == name);
		if (element == null)
		{
			Console.WriteLine("unknown element: " + name);
			return;
		}
		Rect rect = element.screenRect;
		// Touch, mouse position and HitTest all use the rect's centre, so each way a script can
		// read the tap lands inside the element.
		Vector2 at = new Vector2(rect.x + rect.width / 2, rect.y + rect.height / 2);
		// Began comes with the mouse down. When that frame loaded a scene, the Ended frame is
		// skipped, as the element belonged to the old scene.
		if (!Frame(new[] { new Touch { phase = TouchPhase.Began, position = at } }, true, at, KeyCode.None))
			Frame(new[] { new Touch { phase = TouchPhase.Ended, position = at } }, false, at, KeyCode.None);
	}

	void Hit(string tag)
	{
		// The other object only carries the tag. Taking it out of scene keeps it away from Show,
		// Find and the next Load.
		Collision collision = new Collision { gameObject = new GameObject(tag) { tag = tag } };
		GameObject.scene.Remove(collision.gameObject);
		foreach (MonoBehaviour script in Live())
			Guard(script.GetType().Name + ".OnCollisionEnter", () => script.gameObject.SendMessage("OnCollisionEnter", collision, SendMessageOptions.DontRequireReceiver));
		Frame(noTouch, false, new Vector3(), KeyCode.None);
	}

	void Show()
	{
		foreach (GameObject o in GameObject.scene)
		{
			string line = o.name + (o.destroyed ? " destroyed" : o.active ? " active" : " inactive");
			foreach (Component c in o.components)
			{
				if (c is GUITexture)
					line += " texture=" + (((GUITexture)c).texture == null ? "none" : ((GUITexture)c).texture.name);
				if (c is GUIText)
					line += " text=" + ((GUIText)c).text;
			}
			Console.WriteLine(line);
		}
		Console.WriteLine("timeScale " + Time.timeScale.ToString(CultureInfo.InvariantCulture));
	}

	/// <summary>
	/// One frame with the given input: Update of the live scripts, then the coroutines, then the
	/// scene a script asked for. True when a scene was loaded.
	/// </summary>
	bool Frame(Touch[] touches, bool mouseDown, Vector3 mouse, KeyCode key)
	{
		// Input is replaced each frame, so a touch or key lasts only the frame it was given in.
		Input.touches = touches;
		Input.mouseButtonDown = mouseDown;
		Input.mousePosition = mouse;
		Input.heldKey = key;
		foreach (MonoBehaviour script in Live())
			Call(script, "Update");
		// Coroutines step after every Update. One started during Update has already run to its
		// first yield, and this frame's time counts toward its wait.
		Guard("coroutine", () => MonoBehaviour.StepCoroutines(frameTime));
		string level = Application.levelToLoad;
		// Cleared before loading, so a LoadLevel made during the new scene's Awake or Start is
		// kept for the next frame.
		Application.levelToLoad = null;
		if (level != null)
			Load(level);
		return level != null;
	}

	List<MonoBehaviour> Live()
	{
		// Scripts on inactive or destroyed objects get no Update, OnGUI or hit.
		return scripts.FindAll(s => s.gameObject.active && !s.gameObject.destroyed);
	}

	void Call(MonoBehaviour script, string method)
	{
		MethodInfo info = script.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
		// Checked again at each call, since an earlier script in the same pass may have destroyed
		// this one.
		if (info != null && !script.gameObject.destroyed)
			Guard(script.GetType().Name + "." + method, () => info.Invoke(script, null));
	}

	// As the engine does, a script's exception is logged and the game goes on.
	static void Guard(string where, Action action)
	{
		try
		{
			action();
		}
		catch (Exception e)
		{
			// Reflection wraps the script's exception, possibly more than once. Unwrapping reports
			// the script's own exception type and message.
			while (e is TargetInvocationException && e.InnerException != null)
				e = e.InnerException;
			Console.WriteLine("error in " + where + ": " + e.GetType().Name + ": " + e.Message);
		}
	}
}
