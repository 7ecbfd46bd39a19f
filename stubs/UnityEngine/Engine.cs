// Stand-in for the Unity player loop: object registry, lifecycle messages, frames, timers and trigger events.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		static List<GameObject> objects = new List<GameObject>();
		static HashSet<Component> awoken = new HashSet<Component>();
		static HashSet<Component> started = new HashSet<Component>();
		static List<Component> pending;
		static List<KeyValuePair<float, Action>> timers = new List<KeyValuePair<float, Action>>();
		static HashSet<long> touching = new HashSet<long>();
		static readonly Dictionary<string, MethodInfo[]> methods = new Dictionary<string, MethodInfo[]>();

		// Scene loading: between BeginScene and EndScene components wait for their Awake/OnEnable.
		public static void BeginScene() { pending = new List<Component>(); }
		public static void EndScene()
		{
			List<Component> loaded = pending;
			pending = null;
			foreach (Component c in loaded) if (Live(c)) Wake(c);
		}

		// Instantiate holds the copy's Awake/OnEnable until the whole copy is made.
		internal static List<Component> Hold() { List<Component> outer = pending; pending = new List<Component>(); return outer; }
		internal static void Release(List<Component> outer)
		{
			List<Component> held = pending;
			pending = outer;
			if (outer != null) outer.AddRange(held);
			else foreach (Component c in held) if (Live(c)) Wake(c);
		}

		public static void Reset()
		{
			foreach (GameObject go in objects) { go.destroyed = true; foreach (Component c in go.components) c.destroyed = true; }
			objects = new List<GameObject>();
			awoken = new HashSet<Component>(); started = new HashSet<Component>();
			timers = new List<KeyValuePair<float, Action>>(); touching = new HashSet<long>();
			Coroutine.all.Clear();
			pending = null;
			Time.Reset();
			Input.Release();
			PlayerPrefs.Load();
			Resources.Reset();
			Screen.Reset();
		}

		/// <summary>
		/// A frame here runs triggers, Start, Update, delayed actions, coroutines and LateUpdate;
		/// unlike Unity, there is no FixedUpdate, no OnTriggerStay or OnTriggerExit, and no
		/// rendering step.
		/// </summary>
		public static void Step()
		{
			Time.Advance();
			Input.Frame();
			Physics.Triggers(touching);
			foreach (Component c in Behaviours()) if (!started.Contains(c) && Live(c)) { started.Add(c); Call(c, "Start"); }
			foreach (Component c in Behaviours()) if (started.Contains(c) && Live(c)) Call(c, "Update");
			foreach (KeyValuePair<float, Action> t in timers.Where(t => t.Key <= Time.time).ToList()) { timers.Remove(t); Guard(t.Value); }
			Coroutine.Tick();
			foreach (Component c in Behaviours()) if (started.Contains(c) && Live(c)) Call(c, "LateUpdate");
		}
		public static void Run(float seconds) { for (int i = 0; i < Math.Round(seconds / Time.frame); i++) Step(); }

		public static void Quit()
		{
			foreach (Component c in Behaviours()) Call(c, "OnApplicationQuit");
			PlayerPrefs.Save();
		}

		internal static void Later(float seconds, Action action) { timers.Add(new KeyValuePair<float, Action>(Time.time + seconds, action)); }

		internal static IEnumerable<GameObject> Live() { return objects.Where(o => !o.destroyed && !o.IsAsset).ToList(); }
		static List<Component> Behaviours() { return Live().Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).Cast<Component>().ToList(); }
		static bool Live(Component c) { return !c.destroyed && c.gameObject.activeInHierarchy && !c.gameObject.IsAsset && (!(c is Behaviour) || ((Behaviour)c).enabled); }
		internal static bool Awoken(Component c) { return awoken.Contains(c); }

		internal static void Register(GameObject go) { objects.Add(go); }

		internal static void Added(Component c)
		{
			if (pending != null) pending.Add(c);
			else if (c.gameObject.activeInHierarchy && !c.gameObject.IsAsset) Wake(c);
		}

		static void Wake(Component c)
		{
			if (!awoken.Contains(c)) { awoken.Add(c); Call(c, "Awake"); }
			if (Live(c)) Call(c, "OnEnable");
		}

		internal static void ActiveChanged(GameObject go, bool nowActive)
		{
			if (go.IsAsset || pending != null) return;
			foreach (Transform t in go.transform.Hierarchy())
				foreach (Component c in t.gameObject.components.ToArray())
				{
					if (!(c is MonoBehaviour) || c.destroyed) continue;
					if (nowActive && t.gameObject.activeInHierarchy) Wake(c);
					else if (!nowActive && awoken.Contains(c) && ActiveBelow(t, go.transform))
					{
						Coroutine.Stop((MonoBehaviour)c, r => true);
						if (((Behaviour)c).enabled) Call(c, "OnDisable");
					}
				}
		}

		static bool ActiveBelow(Transform t, Transform top)
		{
			for (; t != top; t = t.parent) if (!t.gameObject.activeSelf) return false;
			return true;
		}

		/// <summary>
		/// Destroying a GameObject takes effect at once here, while Unity removes it only after the
		/// current frame's update loop.
		/// </summary>
		internal static void DestroyObject(GameObject go)
		{
			if (go.activeInHierarchy) ActiveChanged(go, false);
			foreach (Transform t in go.transform.Hierarchy())
			{
				foreach (Component c in t.gameObject.components) { if (c is MonoBehaviour && awoken.Contains(c)) Call(c, "OnDestroy"); c.destroyed = true; }
				t.gameObject.destroyed = true;
			}
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
		}

		internal static void DestroyComponent(Component c)
		{
			// Destroying a component takes effect at once and sends OnDisable but not OnDestroy,
			// while Unity delays destruction to the end of the frame and calls OnDestroy on the
			// script.
			if (c is MonoBehaviour) { Coroutine.Stop((MonoBehaviour)c, r => true); if (Live(c) && awoken.Contains(c)) Call(c, "OnDisable"); }
			c.destroyed = true;
			c.gameObject.components.Remove(c);
		}

		// A message found by name on the class or its bases, private or not; the most derived declaration wins.
		internal static object Call(object target, string name, params object[] args)
		{
			MethodInfo method = Find(target.GetType(), name, args.Length);
			if (method == null) return null;
			object result = null;
			Guard(() => result = method.Invoke(target, method.GetParameters().Length == 0 ? null : args));
			return result;
		}

		static MethodInfo Find(Type type, string name, int argCount)
		{
			string key = type.FullName + ":" + name;
			MethodInfo[] found;
			if (!methods.TryGetValue(key, out found))
			{
				found = new MethodInfo[0];
				for (Type t = type; t != null && found.Length == 0; t = t.BaseType)
					found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Where(m => m.Name == name).ToArray();
				methods[key] = found;
			}
			return found.FirstOrDefault(m => m.GetParameters().Length == argCount) ?? found.FirstOrDefault(m => m.GetParameters().Length == 0);
		}

		// As in Unity, an exception in a script is logged and the frame goes on.
		internal static void Guard(Action action)
		{
			try { action(); }
			catch (Exception e)
			{
				while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
				Debug.LogException(e);
			}
		}
	}
}
