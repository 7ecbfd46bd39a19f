// Stand-in for Unity's Instantiate: copies a hierarchy with its components' serialized fields and points references into it at the copy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	static class Clone
	{
		internal static Object Copy(Object original) { return Copy(original, null); }
		internal static Object Copy(Object original, Action<GameObject> place)
		{
			GameObject source = original is Component ? ((Component)original).gameObject : (GameObject)original;
			Dictionary<object, object> map = new Dictionary<object, object>();
			List<Component> held = Engine.Hold();
			GameObject root = CopyObject(source, null, map);
			foreach (KeyValuePair<object, object> pair in map.ToList())
				if (pair.Key is Component && !(pair.Key is Transform)) CopyFields(pair.Key, pair.Value, map);
			if (place != null) place(root);
			Engine.Release(held);
			return (Object)map[original];
		}

		static GameObject CopyObject(GameObject source, Transform parent, Dictionary<object, object> map)
		{
			GameObject copy = new GameObject(parent == null ? source.name + "(Clone)" : source.name) { tag = source.tag, layer = source.layer };
			copy.SetActive(source.activeSelf);
			map[source] = copy;
			map[source.transform] = copy.transform;
			Transform t = copy.transform;
			if (parent != null) t.SetParent(parent, false);
			t.localPosition = source.transform.localPosition;
			t.localRotation = source.transform.localRotation;
			t.localScale = source.transform.localScale;
			foreach (Component c in source.components.Skip(1).Where(c => !c.destroyed)) map[c] = copy.AddComponent(c.GetType());
			foreach (Transform child in source.transform.children.Where(c => !c.destroyed)) CopyObject(child.gameObject, t, map);
			return copy;
		}

		// Public fields (as Unity serializes them): values, strings and object references (remapped) copied, lists and arrays copied anew.
		static void CopyFields(object source, object copy, Dictionary<object, object> map)
		{
			for (Type type = source.GetType(); type != typeof(Component) && type != typeof(Behaviour) && type != typeof(MonoBehaviour); type = type.BaseType)
				foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Public fields marked [NonSerialized] are copied too, whereas Unity's
					// Instantiate leaves them at their initial values.
					if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
					object value = f.GetValue(source);
					// A field holding an instance of a plain class that is not a string, array or
					// generic list is not copied, so the clone keeps its own initial object,
					// whereas Unity deep-copies [Serializable] classes.
					if (f.FieldType.IsValueType || value is string || value is Object || value == null) f.SetValue(copy, Remap(value, map));
					else if (value is Array)
					{
						Array from = (Array)value, to = Array.CreateInstance(f.FieldType.GetElementType(), from.Length);
						for (int i = 0; i < from.Length; i++) to.SetValue(Remap(from.GetValue(i), map), i);
						f.SetValue(copy, to);
					}
					else if (value is IList && f.FieldType.IsGenericType)
					{
						IList to = (IList)Activator.CreateInstance(f.FieldType);
						foreach (object item in (IList)value) to.Add(Remap(item, map));
						f.SetValue(copy, to);
					}
				}
		}

		static object Remap(object value, Dictionary<object, object> map)
		{
			object mapped;
			return value != null && map.TryGetValue(value, out mapped) ? mapped : value;
		}
	}
}
