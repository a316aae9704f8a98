// Stand-in for the Unity engine's player loop (not the engine): scenes built by the host, the frame and fixed step, messages by name, Invoke and coroutines, Time, Input, Screen, Debug, Application and PlayerPrefs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>The host's handle on the engine: scene builders, loads and frames.</summary>
	public static class Engine
	{
		internal class Timer { public string method; public float due, rate; }
		internal class Routine { public IEnumerator body; public int frame; public bool endOfFrame; }

		internal static readonly List<GameObject> all = new List<GameObject>();
		internal static readonly List<Camera> cameras = new List<Camera>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static bool loading;
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static readonly Dictionary<Type, Dictionary<string, MethodInfo>> methods = new Dictionary<Type, Dictionary<string, MethodInfo>>();
		static string pendingScene;
		static float fixedAccumulator;
		internal static bool inFixedStep;

		public static void Register(string scene, Action build) { builders[scene] = build; }
		internal static IEnumerable<GameObject> All() { return all.ToArray(); }

		public static IEnumerable<GameObject> Objects { get { return All().Where(g => g.activeInHierarchy); } }

		/// <summary>Unloads the scene and builds the named one at once; its objects are wired first and woken after.</summary>
		public static void LoadScene(string scene)
		{
			pendingScene = null;
			foreach (GameObject g in all) { g.destroyed = true; foreach (Component c in g.components) c.destroyed = true; }
			all.Clear();
			cameras.Clear();
			destroyQueue.Clear();
			PlayerPrefs.Save();
			Application.loadedLevelName = scene;
			loading = true;
			try
			{
				Action build;
				if (builders.TryGetValue(scene, out build)) build();
				else Debug.Log("Scene '" + scene + "' has no builder: an empty scene is loaded");
			}
			finally { loading = false; }
			foreach (GameObject g in All())
				if (g.activeInHierarchy)
					foreach (Component c in g.components.ToArray()) Wake(c);
		}

		internal static void Wake(Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b == null || b.awoken || !c.gameObject.activeInHierarchy) return;
			b.awoken = true;
			Send(b, "Awake");
			if (b.enabled && b.gameObject.activeInHierarchy) Send(b, "OnEnable");
		}

		internal static void ActiveChanged(GameObject g, bool nowActive)
		{
			if (loading) return;
			Walk(g.transform, g, nowActive);
		}

		static void Walk(Transform t, GameObject top, bool nowActive)
		{
			if (t.gameObject != top && !t.gameObject.activeSelf) return;
			foreach (Component c in t.gameObject.components.ToArray())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b == null) continue;
				if (nowActive)
				{
					if (!b.awoken) Wake(b);
					else if (b.enabled) Send(b, "OnEnable");
				}
				else if (b.awoken)
				{
					b.routines.Clear();
					if (b.enabled) Send(b, "OnDisable");
				}
			}
			foreach (Transform child in t.children.ToArray()) Walk(child, top, nowActive);
		}

		static MethodInfo Find(Type type, string name)
		{
			Dictionary<string, MethodInfo> map;
			if (!methods.TryGetValue(type, out map)) methods[type] = map = new Dictionary<string, MethodInfo>();
			MethodInfo m;
			if (!map.TryGetValue(name, out m))
			{
				for (Type t = type; t != null && m == null; t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == name);
				map[name] = m;
			}
			return m;
		}

		/// <summary>Calls the named message on one behaviour, as the engine does: a thrown exception is printed and the game goes on.</summary>
		internal static void Send(MonoBehaviour b, string name, object arg = null)
		{
			MethodInfo m = Find(b.GetType(), name);
			if (m == null) return;
			object result = null;
			try { result = m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { arg }); }
			catch (TargetInvocationException e) { Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + b.GetType().Name + "." + name + ")"); }
			if (result is IEnumerator) b.StartCoroutine((IEnumerator)result);
		}

		/// <summary>Sends a message to every script on the object.</summary>
		internal static void SendAll(GameObject g, string name, object arg = null)
		{
			foreach (Component c in g.components.ToArray())
				if (c is MonoBehaviour && !c.destroyed && g.activeInHierarchy) Send((MonoBehaviour)c, name, arg);
		}

		static IEnumerable<MonoBehaviour> Running()
		{
			foreach (GameObject g in All())
				if (g.activeInHierarchy)
					foreach (Component c in g.components.ToArray())
					{
						MonoBehaviour b = c as MonoBehaviour;
						if (b != null && b.awoken && b.enabled && !b.destroyed && g.activeInHierarchy) yield return b;
					}
		}

		/// <summary>Start before the script's first step; false when Start turned it off.</summary>
		static bool Begin(MonoBehaviour b)
		{
			if (b.started) return true;
			b.started = true;
			Send(b, "Start");
			return b.enabled && b.gameObject.activeInHierarchy;
		}

		static void Phase(string message)
		{
			foreach (MonoBehaviour b in Running())
				if (Begin(b)) Send(b, message);
		}

		/// <summary>One frame: 1/50 s of unscaled time.</summary>
		public static void Step()
		{
			Time.frameCount++;
			Time.time += Time.frameDelta;
			fixedAccumulator += Time.frameDelta;
			foreach (MonoBehaviour b in Running()) Begin(b);
			while (fixedAccumulator >= Time.fixedDeltaTime - 1e-5f)
			{
				fixedAccumulator -= Time.fixedDeltaTime;
				inFixedStep = true;
				Phase("FixedUpdate");
				Physics.Step(Time.fixedDeltaTime);
				inFixedStep = false;
			}
			Phase("Update");
			RunTimers();
			RunRoutines(false);
			Phase("LateUpdate");
			Renderer.UpdateVisibility();
			RunRoutines(true);
			foreach (Object o in destroyQueue.ToArray()) Remove(o);
			destroyQueue.Clear();
			PlayerPrefs.SaveIfChanged();
			Input.EndFrame();
			if (pendingScene != null) LoadScene(pendingScene);
		}

		public static void Run(float seconds)
		{
			int frames = (int)Math.Round(seconds / Time.unscaledDeltaTime);
			for (int i = 0; i < frames; i++) Step();
		}

		static IEnumerable<MonoBehaviour> Scripts()
		{
			foreach (GameObject g in All())
				foreach (Component c in g.components.ToArray())
					if (c is MonoBehaviour && !c.destroyed) yield return (MonoBehaviour)c;
		}

		static void RunTimers()
		{
			foreach (MonoBehaviour b in Scripts())
				foreach (Timer t in b.invokes.ToArray())
				{
					if (t.due > Time.time || !b.invokes.Contains(t) || b.destroyed) continue;
					if (t.rate < 0) b.invokes.Remove(t); else t.due += Math.Max(t.rate, Time.unscaledDeltaTime);
					Send(b, t.method);
				}
		}

		static void RunRoutines(bool endOfFrame)
		{
			foreach (MonoBehaviour b in Scripts())
				foreach (Routine r in b.routines.ToArray())
					if (r.endOfFrame == endOfFrame && r.frame < Time.frameCount && b.routines.Contains(r))
						Resume(b, r);
		}

		internal static void Resume(MonoBehaviour b, Routine r)
		{
			bool more;
			try { more = r.body.MoveNext(); }
			catch (Exception e) { Debug.Log(e.GetType().Name + ": " + e.Message + " (" + b.GetType().Name + " coroutine)"); more = false; }
			if (!more) { b.routines.Remove(r); return; }
			object y = r.body.Current;
			// Only WaitForEndOfFrame is told apart, and it resumes at this frame's end. Any other
			// yielded value, WaitForSeconds included, resumes at the next frame's routine pass,
			// unlike Unity, which waits out the seconds.
			r.frame = y is WaitForEndOfFrame ? Time.frameCount - 1 : Time.frameCount;
			r.endOfFrame = y is WaitForEndOfFrame;
		}

		static void Remove(Object o)
		{
			if (!o) return;
			GameObject g = o as GameObject;
			if (g != null)
			{
				if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
				foreach (Transform t in g.transform.Descendants(true).ToArray())
				{
					t.gameObject.destroyed = true;
					foreach (Component c in t.gameObject.components) c.destroyed = true;
					all.Remove(t.gameObject);
				}
			}
			else
			{
				o.destroyed = true;
				Component c = o as Component;
				if (c != null) c.gameObject.components.Remove(c);
			}
		}

		internal static void RequestLoad(string scene) { pendingScene = scene; }
	}

	public static class Time
	{
		internal static float frameDelta { get { return unscaledDeltaTime * timeScale; } }
		/// <summary>
		/// Every frame lasts exactly 0.02 s here, whatever the real time, whereas Unity measures
		/// it. So Run(1) steps 50 frames.
		/// </summary>
		public static float unscaledDeltaTime { get { return 0.02f; } }
		public static float fixedDeltaTime { get { return 0.02f; } }
		public static float timeScale = 1f;
		public static float time { get; internal set; }
		public static int frameCount { get; internal set; }
		public static float deltaTime { get { return Engine.inFixedStep ? fixedDeltaTime : frameDelta; } }
	}

	public enum KeyCode { None, C, G, Z, Escape }

	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		static bool mouseHeld;
		public static Vector3 mousePosition { get; private set; }

		public static bool GetKeyDown(KeyCode k) { return down.Contains(k); }
		public static bool GetKeyUp(KeyCode k) { return up.Contains(k); }
		/// <summary>
		/// Only button 0 is ever held here; Unity also reports buttons 1 and 2.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }

		/// <summary>The host's hand on the keys: pressed or let go in this frame.</summary>
		public static void SetKey(KeyCode k, bool pressed)
		{
			if (pressed && held.Add(k)) down.Add(k);
			if (!pressed && held.Remove(k)) up.Add(k);
		}

		/// <summary>The host's hand on the mouse or the screen, in pixels.</summary>
		public static void SetMouse(bool pressed, Vector3 position) { mouseHeld = pressed; mousePosition = position; }

		internal static void EndFrame() { down.Clear(); up.Clear(); }
	}

	public static class Screen
	{
		/// <summary>
		/// These are plain fields at 1280 by 720 that the host may reassign. In Unity they report
		/// the real screen and cannot be assigned.
		/// </summary>
		public static int width = 1280;
		public static int height = 720;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		/// <summary>
		/// Draws nothing here; in Unity the ray shows only in the editor's views.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }
	}

	public static class Gizmos
	{
		public static void DrawSphere(Vector3 center, float radius) { }
	}

	public static class StaticBatchingUtility
	{
		/// <summary>
		/// Does nothing here; in Unity it batches the meshes under root for drawing.
		/// </summary>
		public static void Combine(GameObject root) { }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static bool isEditor { get { return false; } }
		/// <summary>
		/// This is a settable folder in the user's home, whereas Unity's path is read-only and set
		/// by the platform. Changing it points PlayerPrefs at another file on its next read.
		/// </summary>
		public static string persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".traffic-racing");

		public static void LoadLevel(string scene) { Engine.RequestLoad(scene); }
		/// <summary>
		/// Loads at the end of the frame, as LoadLevel does. In Unity the load runs over later
		/// frames and returns an AsyncOperation.
		/// </summary>
		public static void LoadLevelAsync(string scene) { Engine.RequestLoad(scene); }
		public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }
		/// <summary>Set once Quit was called; the host ends its run there.</summary>
		public static bool quitCalled { get; private set; }
		/// <summary>
		/// Nothing closes here; in a Unity player the app quits.
		/// </summary>
		public static void Quit() { Debug.Log("Application.Quit"); quitCalled = true; }
	}

	/// <summary>Kept by type, as on the device, in a file under Application.persistentDataPath.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;
		static string loadedFrom;
		static bool changed;

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

		static Dictionary<string, object> Values
		{
			get
			{
				if (values != null && loadedFrom == FilePath) return values;
				values = new Dictionary<string, object>();
				loadedFrom = FilePath;
				if (File.Exists(FilePath))
					foreach (string line in File.ReadAllLines(FilePath))
					{
						string[] p = line.Split('\t');
						if (p.Length != 3) continue;
						if (p[0] == "int") values[p[1]] = int.Parse(p[2], CultureInfo.InvariantCulture);
						else if (p[0] == "float") values[p[1]] = float.Parse(p[2], CultureInfo.InvariantCulture);
						else values[p[1]] = p[2];
					}
				return values;
			}
		}

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { object v; return Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static float GetFloat(string key) { return GetFloat(key, 0); }
		public static float GetFloat(string key, float defaultValue) { object v; return Values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue; }
		public static void SetInt(string key, int value) { Values[key] = value; changed = true; }
		public static void SetFloat(string key, float value) { Values[key] = value; changed = true; }
		public static void DeleteAll() { Values.Clear(); changed = true; Save(); }

		/// <summary>Every key, typed, as the host's `prefs` command prints them.</summary>
		public static IEnumerable<string> Dump()
		{
			return Values.OrderBy(p => p.Key, StringComparer.Ordinal).Select(p => p.Key + " = " + Format(p.Value) + (p.Value is float ? " (float)" : ""));
		}

		static string Format(object v) { return Convert.ToString(v, CultureInfo.InvariantCulture); }

		/// <summary>
		/// This is called at each frame's end, and Save runs at each scene load. Values therefore
		/// reach disk far more often than in Unity, which writes them on quit or on Save.
		/// </summary>
		internal static void SaveIfChanged() { if (changed) Save(); }

		public static void Save()
		{
			if (values == null) return;
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllLines(FilePath, Values.Select(p => (p.Value is int ? "int" : p.Value is float ? "float" : "string") + "\t" + p.Key + "\t" + Format(p.Value)));
			changed = false;
		}
	}
}
