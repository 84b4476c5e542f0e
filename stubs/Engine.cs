// Stand-in for the Unity engine's player loop, for the host (the example and the tests) alone: it runs a frame,
// holds the keys, touches, mouse button and GUI click that the host sets, names the build's levels with a
// builder for each, makes prefabs and resets all engine state. Messages are found by reflection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		internal class Timer {
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public double due;
			public float rate;
			public bool stopped;
		}

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> pending = new List<MonoBehaviour>();
		internal static List<Timer> timers = new List<Timer>();
		internal static List<Object> doomed = new List<Object>();
		internal static double clock;
		internal static HashSet<string> down = new HashSet<string>(), up = new HashSet<string>();
		internal static bool mouseDown;
		static List<string> levels = new List<string>();
		static Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static HashSet<string> lastKeys = new HashSet<string>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static bool lastMouse;
		static double fixedTime;
		internal static string levelToLoad;

		public static HashSet<string> keys = new HashSet<string>();
		public static bool mouseButton;
		public static Touch[] touches = new Touch[0];
		public static Vector2? click;
		public static List<(Rect position, string text)> drawn = new List<(Rect, string)>();
		public static bool quit;
		public static string openedURL;

		public static void Level(string name, Action build = null) {
			levels.Add(name);
			builders[name] = build;
		}

		internal static bool HasLevel(string name) {
			return levels.Contains(name);
		}

		internal static string LevelAt(int index) {
			return index >= 0 && index < levels.Count ? levels[index] : null;
		}

		public static GameObject Prefab(string name) {
			return new GameObject(name) { prefab = true };
		}

		public static void Reset() {
			objects.Clear();
			pending.Clear();
			timers.Clear();
			doomed.Clear();
			levels.Clear();
			builders.Clear();
			keys.Clear();
			lastKeys.Clear();
			down.Clear();
			up.Clear();
			touching.Clear();
			drawn.Clear();
			touches = new Touch[0];
			click = null;
			mouseButton = lastMouse = mouseDown = quit = false;
			openedURL = levelToLoad = null;
			clock = fixedTime = 0;
			Time.time = Time.deltaTime = 0;
			Time.timeScale = 1;
			AudioListener.volume = 1;
			Application.loadedLevel = 0;
			Application.loadedLevelName = "";
			PlayerPrefs.DeleteAll();
			Random.InitState(Environment.TickCount);
		}

		/// <summary>
		/// OnGUI is called once a frame here, while Unity calls it once per GUI event, usually
		/// several times a frame.
		/// </summary>
		public static void Frame(float seconds) {
			down = new HashSet<string>(keys.Except(lastKeys));
			up = new HashSet<string>(lastKeys.Except(keys));
			lastKeys = new HashSet<string>(keys);
			mouseDown = mouseButton && !lastMouse;
			lastMouse = mouseButton;
			float scaled = seconds * Time.timeScale;
			Wake();
			StartAll();
			fixedTime += scaled;
			while (fixedTime >= Time.fixedDeltaTime - 1e-6) {
				fixedTime -= Time.fixedDeltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				Broadcast("FixedUpdate");
				Step();
			}
			clock += scaled;
			Time.time = (float)clock;
			Time.deltaTime = scaled;
			StartAll();
			Broadcast("Update");
			RunTimers();
			drawn.Clear();
			Broadcast("OnGUI");
			click = null;
			foreach (Object obj in doomed.ToArray())
				Kill(obj);
			doomed.Clear();
			if (levelToLoad != null)
				Load();
		}

		internal static IEnumerable<GameObject> Live() {
			return objects.Where(g => !g.destroyed && !g.root.prefab && g.activeInHierarchy).ToArray();
		}

		static IEnumerable<MonoBehaviour> Scripts() {
			return Live().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray();
		}

		static bool Running(MonoBehaviour script) {
			return script.enabled && script.gameObject.activeInHierarchy;
		}

		internal static void Wake() {
			var ready = pending.Where(s => !s.gameObject.root.prefab && s.gameObject.activeInHierarchy).ToArray();
			pending.RemoveAll(s => ready.Contains(s) || s.destroyed || s.gameObject.root.prefab);
			foreach (MonoBehaviour script in ready)
				Call(script, "Awake", null);
			foreach (MonoBehaviour script in ready)
				Call(script, "Main", null);
		}

		static void StartAll() {
			foreach (MonoBehaviour script in Scripts())
				if (!script.started && Running(script)) {
					script.started = true;
					Call(script, "Start", null);
				}
		}

		static void Broadcast(string message) {
			foreach (MonoBehaviour script in Scripts())
				if (script.started && Running(script))
					Call(script, message, null);
		}

		static void Step() {
			IEnumerable<GameObject> live = Live();
			foreach (Rigidbody body in live.SelectMany(g => g.components.OfType<Rigidbody>()))
				body.transform.position = body.transform.position + body.velocity * Time.fixedDeltaTime;
			Collider[] colliders = live.SelectMany(g => g.components.OfType<Collider>()).ToArray();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Length; i++)
				for (int j = i + 1; j < colliders.Length; j++) {
					Collider a = colliders[i], b = colliders[j];
					// Only sphere overlap and only Enter messages are handled here; Unity also
					// needs a Rigidbody on one side and sends Stay and Exit.
					if (Vector3.Distance(a.transform.position, b.transform.position) >= a.radius + b.radius)
						continue;
					now.Add((a, b));
					if (touching.Contains((a, b)))
						continue;
					if (a.isTrigger || b.isTrigger) {
						Send(a.gameObject, "OnTriggerEnter", b);
						Send(b.gameObject, "OnTriggerEnter", a);
					} else {
						Send(a.gameObject, "OnCollisionEnter", new Collision(b.gameObject));
						Send(b.gameObject, "OnCollisionEnter", new Collision(a.gameObject));
					}
				}
			touching = now;
		}

		internal static bool Send(GameObject target, string message, object argument) {
			bool received = false;
			foreach (Component component in target.components.ToArray())
				received |= Call(component, message, argument);
			return received;
		}

		static void RunTimers() {
			foreach (Timer timer in timers.OrderBy(t => t.due).ToArray()) {
				if (timer.stopped || timer.due > clock + 1e-6)
					continue;
				if (timer.routine != null)
					Resume(timer);
				else {
					if (timer.rate < 0)
						Stop(t => t == timer);
					else
						timer.due += timer.rate;
					if (!Call(timer.owner, timer.method, null))
						Debug.Log("Invoke: " + timer.method + " not found");
				}
			}
		}

		internal static void Stop(Func<Timer, bool> which) {
			foreach (Timer timer in timers.Where(which).ToArray()) {
				timer.stopped = true;
				timers.Remove(timer);
			}
		}

		static void Resume(Timer timer) {
			if (!timer.routine.MoveNext()) {
				Stop(t => t == timer);
				return;
			}
			var wait = timer.routine.Current as WaitForSeconds;
			timer.due = clock + (wait == null ? 0 : wait.seconds);
		}

		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		internal static bool Call(Component target, string message, object argument) {
			MethodInfo method;
			if (!methods.TryGetValue((target.GetType(), message), out method))
				methods[(target.GetType(), message)] = method = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(m => m.Name == message && m.GetParameters().Length <= 1);
			if (method == null)
				return false;
			object result;
			try {
				result = method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { argument });
			} catch (TargetInvocationException e) {
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
			if (result is IEnumerator routine) {
				var timer = new Timer { owner = (MonoBehaviour)target, routine = routine };
				timers.Add(timer);
				Resume(timer);
			}
			return true;
		}

		static void Kill(Object obj) {
			if (obj.destroyed)
				return;
			obj.destroyed = true;
			var gameObject = obj as GameObject;
			if (gameObject == null) {
				var component = (Component)obj;
				component.gameObject.components.Remove(component);
				Stop(t => t.owner == component);
				return;
			}
			foreach (Transform child in gameObject.transform.children.ToArray())
				Kill(child.gameObject);
			foreach (Component component in gameObject.components)
				component.destroyed = true;
			Stop(t => t.owner.gameObject == gameObject);
			gameObject.transform.parent?.children.Remove(gameObject.transform);
			objects.Remove(gameObject);
		}

		static void Load() {
			string level = levelToLoad;
			levelToLoad = null;
			foreach (GameObject gameObject in objects.ToArray())
				if (!gameObject.root.kept && !gameObject.root.prefab)
					Kill(gameObject);
			Application.loadedLevel = levels.IndexOf(level);
			Application.loadedLevelName = level;
			builders[level]?.Invoke();
			Wake();
		}
	}

	public static class Time {
		public static float time, deltaTime, timeScale = 1, fixedDeltaTime = 0.02f;
	}

	public enum KeyCode { Escape, LeftShift, RightShift }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input {
		public static Touch[] touches {
			get { return Engine.touches; }
		}

		public static int touchCount {
			get { return Engine.touches.Length; }
		}

		public static Touch GetTouch(int index) {
			return Engine.touches[index];
		}

		public static bool GetKey(string name) {
			return Engine.keys.Contains(name);
		}

		public static bool GetKey(KeyCode key) {
			return GetKey(System.Text.RegularExpressions.Regex.Replace(key.ToString(), "(?<=.)([A-Z])", " $1").ToLower());
		}

		public static bool GetKeyDown(string name) {
			return Engine.down.Contains(name);
		}

		public static bool GetKeyUp(string name) {
			return Engine.up.Contains(name);
		}

		public static bool GetButtonDown(string buttonName) {
			// Only Fire1 is known, from left ctrl or the left mouse button; any other name gives
			// false here, where Unity throws for an axis that is not set up.
			return buttonName == "Fire1" && (GetKeyDown("left ctrl") || Engine.mouseDown);
		}

		public static bool GetMouseButton(int button) {
			return button == 0 && Engine.mouseButton;
		}
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel(string name) {
			if (Engine.HasLevel(name))
				Engine.levelToLoad = name;
			else
				Debug.Log("Level '" + name + "' is not in the build");
		}

		public static void LoadLevel(int index) {
			if (Engine.LevelAt(index) != null)
				Engine.levelToLoad = Engine.LevelAt(index);
			else
				Debug.Log("Level " + index + " is not in the build");
		}

		/// <summary>
		/// Only raises a flag, while Unity's Quit closes the player.
		/// </summary>
		public static void Quit() {
			Engine.quit = true;
		}

		public static void OpenURL(string url) {
			Engine.openedURL = url;
		}
	}

	/// <summary>
	/// Only ints are kept, and only in memory for this process; Unity writes them to storage, so
	/// they outlast a restart.
	/// </summary>
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> saved = new Dictionary<string, int>();

		public static int GetInt(string key) {
			int value;
			return saved.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value) {
			saved[key] = value;
		}

		public static void DeleteAll() {
			saved.Clear();
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public static class Random {
		static System.Random generator = new System.Random();

		public static void InitState(int seed) {
			generator = new System.Random(seed);
		}

		public static int Range(int min, int max) {
			return generator.Next(min, max);
		}

		/// <summary>
		/// Never returns max, which Unity's float Range can return.
		/// </summary>
		public static float Range(float min, float max) {
			return min + (float)generator.NextDouble() * (max - min);
		}

		public static Vector3 insideUnitSphere {
			get {
				while (true) {
					var point = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
					if (point.magnitude <= 1)
						return point;
				}
			}
		}
	}

	public static class Screen {
		/// <summary>
		/// Fixed at 800 by 600, while Unity reports the real screen.
		/// </summary>
		public static int width = 800, height = 600;
	}
}
