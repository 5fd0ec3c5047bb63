// Stand-in for the Unity engine's object model (namespace UnityEngine): objects, game objects,
// components, MonoBehaviour messages and coroutines, transforms. Only what the game calls, with the
// engine's behaviour that the game's scripts rely on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>Copies a game object and its children (names and active states) into the loaded scene.</summary>
		public static Object Instantiate(Object original)
		{
			GameObject source = (GameObject)original;
			GameObject copy = Copy(source, null);
			copy.name = source.name + "(Clone)";
			if (copy.activeSelf)
				copy.Activate();
			return copy;
		}

		static GameObject Copy(GameObject source, Transform parent)
		{
			GameObject copy = new GameObject(source.name, parent);
			copy.active = source.activeSelf;
			foreach (Transform child in source.transform.children)
				Copy(child.gameObject, copy.transform);
			return copy;
		}

		/// <summary>Keeps the object's root alive when another scene loads.</summary>
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.transform.root.gameObject.kept = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, kept;
		public Transform transform { get; }

		public GameObject(string name) : this(name, null) { }

		internal GameObject(string name, Transform parent)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			if (parent != null)
				transform.parent = parent;
			else
				EngineHost.roots.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public T GetComponent<T>() where T : class
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>() where T : class
		{
			return components.OfType<T>().ToArray();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		/// <summary>Turning an object on runs Awake (first time) and OnEnable on what becomes active; turning it off stops its coroutines.</summary>
		public void SetActive(bool value)
		{
			if (active == value)
				return;
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy)
				Activate();
			else if (was && !activeInHierarchy)
				foreach (MonoBehaviour mb in Behaviours(true))
				{
					mb.live = false;
					mb.StopAllCoroutines();
				}
		}

		/// <summary>Awake and OnEnable for every behaviour of this active subtree.</summary>
		internal void Activate()
		{
			foreach (MonoBehaviour mb in Behaviours(false))
			{
				if (!mb.awoken)
				{
					mb.awoken = true;
					mb.Message("Awake", null, false);
				}
				if (!mb.live && mb.gameObject.activeInHierarchy)
				{
					mb.live = true;
					mb.Message("OnEnable", null, false);
				}
			}
		}

		/// <summary>Behaviours of this object and its children, active ones only unless all is set.</summary>
		internal IEnumerable<MonoBehaviour> Behaviours(bool all)
		{
			if (!all && !active)
				yield break;
			foreach (MonoBehaviour mb in components.OfType<MonoBehaviour>().ToList())
				yield return mb;
			foreach (Transform child in transform.children.ToList())
				foreach (MonoBehaviour mb in child.gameObject.Behaviours(all))
					yield return mb;
		}

		/// <summary>Calls the named method, public or not, on every behaviour of an active object, with the value when the method takes one.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			if (activeInHierarchy)
				foreach (MonoBehaviour mb in components.OfType<MonoBehaviour>().ToList())
					received |= mb.Message(methodName, value, true);
			if (!received)
				Debug.Log("SendMessage " + methodName + " has no receiver on " + name);
		}

		/// <summary>Finds an active object by name, or by a path of names "a/b".</summary>
		public static GameObject Find(string name)
		{
			string[] parts = name.Split('/');
			foreach (GameObject go in EngineHost.All().Where(g => g.activeInHierarchy && g.name == parts[0]))
			{
				Transform t = go.transform;
				for (int i = 1; t != null && i < parts.Length; i++)
					t = t.children.FirstOrDefault(c => c.gameObject.active && c.name == parts[i]);
				if (t != null)
					return t.gameObject;
			}
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() where T : class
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
		internal bool awoken, started, live;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		internal static MethodInfo Method(Type type, string name)
		{
			if (!methods.TryGetValue((type, name), out MethodInfo found))
			{
				for (Type t = type; found == null && t != null; t = t.BaseType)
					found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(m => m.Name == name && m.GetParameters().Length <= 1)
						.OrderBy(m => m.GetParameters().Length).FirstOrDefault();
				methods[(type, name)] = found;
			}
			return found;
		}

		/// <summary>Runs the named method if this behaviour has one; a coroutine method is started.</summary>
		internal bool Message(string name, object value, bool withValue)
		{
			MethodInfo m = Method(GetType(), name);
			if (m == null)
				return false;
			object[] args = m.GetParameters().Length == 0 ? null : new[] { withValue ? value : null };
			object result = Invoke(m, args);
			if (result is IEnumerator routine)
				StartCoroutine(routine, name);
			return true;
		}

		object Invoke(MethodInfo m, object[] args)
		{
			try
			{
				return m.Invoke(this, args);
			}
			catch (TargetInvocationException e)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		public Coroutine StartCoroutine(string methodName)
		{
			MethodInfo m = Method(GetType(), methodName);
			return StartCoroutine((IEnumerator)Invoke(m, null), methodName);
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return StartCoroutine(routine, null);
		}

		Coroutine StartCoroutine(IEnumerator routine, string methodName)
		{
			Coroutine c = new Coroutine { owner = this, name = methodName, routine = routine };
			if (!gameObject.activeInHierarchy)
			{
				Debug.Log("Coroutine couldn't be started because " + name + " is inactive");
				return c;
			}
			EngineHost.coroutines.Add(c);
			c.Step();
			return c;
		}

		/// <summary>Stops every coroutine of this behaviour that was started by that name, the running one included.</summary>
		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine c in EngineHost.coroutines.Where(c => c.owner == this && c.name == methodName))
				c.stopped = true;
		}

		public void StopAllCoroutines()
		{
			foreach (Coroutine c in EngineHost.coroutines.Where(c => c.owner == this))
				c.stopped = true;
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal string name;
		internal IEnumerator routine;
		internal bool stopped, done;
		internal double resumeAt;
		internal int steppedFrame;

		internal bool Due { get { return !stopped && !done && EngineHost.frame > steppedFrame && Time.exact + 1e-6 >= resumeAt; } }

		/// <summary>Runs the routine to its next yield and notes when it may go on.</summary>
		internal void Step()
		{
			steppedFrame = EngineHost.frame;
			if (!routine.MoveNext())
			{
				done = true;
				return;
			}
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			resumeAt = wait == null ? 0 : Time.exact + wait.seconds;
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 position;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				else EngineHost.roots.Remove(gameObject);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				else EngineHost.roots.Add(gameObject);
			}
		}

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		/// <summary>Follows a path of child names "a/b", inactive children included; null when a step is absent.</summary>
		public Transform FindChild(string path)
		{
			Transform t = this;
			foreach (string part in path.Split('/'))
			{
				t = t.children.FirstOrDefault(c => c.name == part);
				if (t == null)
					return null;
			}
			return t;
		}
	}
}
