// Stand-in for the Unity engine's player loop: the host's part. The host registers a builder for
// each scene by name, boots the first scene, runs frames (with that frame's input) and waits
// simulated seconds. Everything the game sees goes through the UnityEngine classes beside this one.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class EngineHost
	{
		public const float FrameSeconds = 0.05f;
		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static int frame;
		static double clock;
		static readonly DateTime startedAt = DateTime.Now;
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static readonly List<(double due, Action action)> scheduled = new List<(double, Action)>();
		static string pendingLevel;

		/// <summary>The engine's clock: the time the process started plus the simulated seconds run since.</summary>
		public static DateTime Now { get { return startedAt.AddSeconds(clock); } }
		public static bool QuitRequested { get; internal set; }

		public static void Register(string scene, Action builder)
		{
			builders[scene] = builder;
		}

		/// <summary>Starts the game afresh on a data folder: nothing loaded, a new Android activity, then the first scene.</summary>
		public static void Boot(string dataPath, string firstScene)
		{
			Shutdown();
			Directory.CreateDirectory(dataPath);
			Application.persistentDataPath = Path.GetFullPath(dataPath);
			Time.timeScale = 1;
			QuitRequested = false;
			com.games.apps.main.MainPanelActivity.ctx = new com.games.apps.main.MainPanelActivity();
			Load(firstScene);
		}

		/// <summary>The game closes: every object goes, kept ones too.</summary>
		public static void Shutdown()
		{
			foreach (GameObject go in roots.ToList())
				Destroy(go);
			scheduled.Clear();
			pendingLevel = null;
		}

		/// <summary>Runs an action on the first frame at or after the delay on the engine's clock.</summary>
		public static void Schedule(float delay, Action action)
		{
			scheduled.Add((clock + delay, action));
		}

		static Input.TouchState nextTouch;
		static KeyCode? nextKey;

		/// <summary>Input of the next frame: a key pressed.</summary>
		public static void KeyDown(KeyCode key) { nextKey = key; }

		/// <summary>Input of the next frame: the first touch, at a screen position, moved by delta.</summary>
		public static void Touch(Vector2 position, Vector2 delta, TouchPhase phase)
		{
			nextTouch = new Input.TouchState { position = position, delta = delta, phase = phase };
		}

		/// <summary>One frame: scheduled answers, pending Starts, the input events, Update, coroutines, then a requested scene load.</summary>
		public static void Frame(Action events = null)
		{
			frame++;
			clock += FrameSeconds;
			Time.deltaTime = FrameSeconds * Time.timeScale;
			Time.exact += (double)FrameSeconds * Time.timeScale;
			Input.Set(nextKey, nextTouch);
			nextKey = null;
			nextTouch = null;

			foreach (var item in scheduled.Where(s => s.due <= clock + 1e-6).ToList())
			{
				scheduled.Remove(item);
				item.action();
			}
			StartPending();
			events?.Invoke();
			foreach (MonoBehaviour mb in Live().Where(m => m.started && m.enabled).ToList())
				if (mb.live)
					mb.Message("Update", null, false);
			foreach (Coroutine c in coroutines.ToList())
				if (c.Due && c.owner.live)
					c.Step();
			coroutines.RemoveAll(c => c.done || c.stopped);
			Input.Set(null, null);
			if (pendingLevel != null)
				Load(pendingLevel);
		}

		/// <summary>Runs frames until the simulated seconds have passed.</summary>
		public static void Wait(float seconds)
		{
			for (double end = clock + seconds - 1e-6; clock < end;)
				Frame();
		}

		internal static void RequestLoad(string name)
		{
			pendingLevel = name;
		}

		/// <summary>Destroys what is not kept, builds the scene, then Awake, OnEnable and Start.</summary>
		static void Load(string name)
		{
			pendingLevel = null;
			foreach (GameObject go in roots.Where(r => !r.kept).ToList())
				Destroy(go);
			Application.loadedLevelName = name;
			Console.WriteLine("[scene " + name + "]");
			int kept = roots.Count;
			if (builders.TryGetValue(name, out Action build))
				build();
			foreach (GameObject go in roots.Skip(kept).ToList())
				if (go.activeSelf)
					go.Activate();
			StartPending();
		}

		static void StartPending()
		{
			foreach (MonoBehaviour mb in Live().Where(m => !m.started).ToList())
				if (mb.live && !mb.started)
				{
					mb.started = true;
					mb.Message("Start", null, false);
				}
		}

		static void Destroy(GameObject go)
		{
			foreach (MonoBehaviour mb in go.Behaviours(true))
			{
				mb.live = false;
				mb.StopAllCoroutines();
				if (mb.awoken)
					mb.Message("OnDestroy", null, false);
			}
			roots.Remove(go);
		}

		static IEnumerable<MonoBehaviour> Live()
		{
			return roots.ToList().SelectMany(r => r.Behaviours(false)).Where(m => m.live);
		}

		/// <summary>For the host: an object by a path of names whose first name may stand anywhere, inactive objects included.</summary>
		public static GameObject Find(string path)
		{
			string[] parts = path.Split('/', 2);
			foreach (GameObject go in All().Where(g => g.name == parts[0]))
			{
				Transform t = parts.Length == 1 ? go.transform : go.transform.FindChild(parts[1]);
				if (t != null)
					return t.gameObject;
			}
			return null;
		}

		/// <summary>For the host: a message to every active behaviour, as the engine sends OnApplicationFocus.</summary>
		public static void Broadcast(string message, object value)
		{
			foreach (MonoBehaviour mb in Live().ToList())
				mb.Message(message, value, true);
		}

		/// <summary>Every object of the loaded scenes, inactive ones included.</summary>
		internal static IEnumerable<GameObject> All()
		{
			return roots.ToList().SelectMany(Tree);
		}

		static IEnumerable<GameObject> Tree(GameObject go)
		{
			yield return go;
			foreach (Transform child in go.transform.children.ToList())
				foreach (GameObject g in Tree(child.gameObject))
					yield return g;
		}
	}
}
