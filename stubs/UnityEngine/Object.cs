// Stand-in for the Unity engine's object model: Object, GameObject, Component, Behaviour, MonoBehaviour.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static bool operator ==(Object a, Object b) { return IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public override bool Equals(object o) { return o is Object ? this == (Object)o : o == null && IsNull(this); }
		public override int GetHashCode() { return RuntimeHelpers.GetHashCode(this); }
		public override string ToString() { return name; }

		public static void Destroy(Object o) { Destroy(o, 0f); }
		public static void Destroy(Object o, float t)
		{
			if (IsNull(o)) return;
			if (t > 0f) { Engine.Later(t, () => Destroy(o)); return; }
			// Destroy acts at once here, the same as DestroyImmediate, while Unity delays Destroy
			// until after the current frame's update loop.
			if (o is Component) Engine.DestroyComponent((Component)o);
			else if (o is GameObject) Engine.DestroyObject((GameObject)o);
			else o.destroyed = true;
		}
		/// <summary>
		/// An empty body here, while Unity keeps the object when a new scene loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object o) { }
		public static void DestroyImmediate(Object o) { Destroy(o); }

		public static Object Instantiate(Object original) { return Clone.Copy(original); }
		public static T Instantiate<T>(T original) where T : Object { return (T)Clone.Copy(original); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = Clone.Copy(original, go => { go.transform.position = position; go.transform.rotation = rotation; });
			return copy;
		}

		public static T FindObjectOfType<T>() where T : Object { return FindObjectsOfType<T>().FirstOrDefault(); }
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return Engine.Live().Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<T>()).Where(c => !c.destroyed).ToArray();
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool asset;
		bool active = true;
		/// <summary>
		/// Any string is accepted here, while Unity throws when a tag not defined in the project is
		/// set.
		/// </summary>
		public string tag = "Untagged";
		public int layer;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			Engine.Register(this);
			AddComponent<Transform>();
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		internal bool IsAsset { get { return transform.root.gameObject.asset; } }

		public void SetActive(bool value)
		{
			if (active == value) return;
			bool was = activeInHierarchy;
			active = value;
			if (was != activeInHierarchy) Engine.ActiveChanged(this, !was);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		/// <summary>
		/// RequireComponent attributes are not read here, so required components are not added,
		/// while Unity adds them along with the new component.
		/// </summary>
		public Component AddComponent(Type type)
		{
			Component c = (Component)RuntimeHelpers.GetUninitializedObject(type);
			ConstructorInfo init = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (init != null) init.Invoke(c, null);
			c.gameObject = this;
			components.Add(c);
			Engine.Added(c);
			return c;
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type type) { return components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c)); }
		public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
		public T GetComponentInChildren<T>(bool includeInactive) { return GetComponentsInChildren<T>(includeInactive).FirstOrDefault(); }
		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> found = new List<T>();
			foreach (Transform t in transform.Hierarchy())
				if (includeInactive || t.gameObject.activeInHierarchy)
					found.AddRange(t.gameObject.components.Where(c => !c.destroyed && c is T).Cast<T>());
			return found.ToArray();
		}

		public void SendMessage(string method) { SendMessage(method, null, SendMessageOptions.RequireReceiver, false); }
		public void SendMessage(string method, object value) { SendMessage(method, value, SendMessageOptions.RequireReceiver, true); }
		public void SendMessage(string method, object value, SendMessageOptions options) { SendMessage(method, value, options, true); }
		/// <summary>
		/// The options argument is ignored, so a missing receiver is silent here, while in Unity
		/// RequireReceiver logs an error when no script has the method.
		/// </summary>
		void SendMessage(string method, object value, SendMessageOptions options, bool withValue)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour && !c.destroyed) Engine.Call(c, method, withValue ? new object[] { value } : new object[0]);
		}

		public static GameObject Find(string path)
		{
			foreach (GameObject go in Engine.Live())
				if (go.activeInHierarchy && go.transform.parent == null)
				{
					if (go.name == path) return go;
					if (path.StartsWith(go.name + "/")) { Transform t = go.transform.Find(path.Substring(go.name.Length + 1)); if (t != null && t.gameObject.activeInHierarchy) return t.gameObject; }
				}
			foreach (GameObject go in Engine.Live())
				if (go.activeInHierarchy && go.name == path) return go;
			return null;
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject { get { return go; } internal set { go = value; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }

		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public Component GetComponent(Type type) { return go.GetComponent(type); }
		public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
		public T GetComponentInChildren<T>(bool includeInactive) { return go.GetComponentInChildren<T>(includeInactive); }
		public T[] GetComponentsInChildren<T>() { return go.GetComponentsInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return go.GetComponentsInChildren<T>(includeInactive); }
		public void SendMessage(string method) { go.SendMessage(method); }
		public void SendMessage(string method, object value) { go.SendMessage(method, value); }
		public void SendMessage(string method, object value, SendMessageOptions options) { go.SendMessage(method, value, options); }
	}

	public class Behaviour : Component
	{
		bool off;
		public bool enabled
		{
			get { return !off; }
			set
			{
				if (off != value) return;
				off = !value;
				if (go.activeInHierarchy && !go.IsAsset && Engine.Awoken(this)) Engine.Call(this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine) { return Coroutine.Start(this, routine, null); }
		public Coroutine StartCoroutine(string method) { return StartCoroutine(method, null); }
		public Coroutine StartCoroutine(string method, object value)
		{
			IEnumerator routine = (IEnumerator)Engine.Call(this, method, value == null ? new object[0] : new object[] { value });
			return routine == null ? null : Coroutine.Start(this, routine, method);
		}
		public void StopCoroutine(string method) { Coroutine.Stop(this, c => c.method == method); }
		public void StopCoroutine(IEnumerator routine) { Coroutine.Stop(this, c => c.Runs(routine)); }
		public void StopCoroutine(Coroutine routine) { Coroutine.Stop(this, c => c == routine); }
		public void StopAllCoroutines() { Coroutine.Stop(this, c => true); }

		public static void print(object message) { Debug.Log(message); }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute { public RequireComponent(Type type) { } }
	public class AddComponentMenu : Attribute { public AddComponentMenu(string menu) { } }
	public class HideInInspector : Attribute { }
	public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
	public class SerializeField : Attribute { }
}
