// The start's stand-in for a scene's unset references: what art or UI a scene would hold is a blank object.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Placeholders
{
	/// <summary>
	/// For each script under the roots, every null public field of an engine type gets a new blank one
	/// (objects and components under 'holder'; a GameObject starts inactive, as panels do), and every
	/// null field of a script type gets the scene's instance of that script, if there is one.
	/// </summary>
	public static void Fill(IEnumerable<GameObject> roots, Transform holder)
	{
		List<Component> all = new List<Component>();
		foreach (GameObject root in roots) Collect(root.transform, all);
		foreach (Component c in all)
		{
			if (!(c is MonoBehaviour)) continue;
			for (Type t = c.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
				{
					if (!typeof(UnityEngine.Object).IsAssignableFrom(f.FieldType) || (UnityEngine.Object)f.GetValue(c) != null) continue;
					object value = f.FieldType.Namespace == null ? all.Find(f.FieldType.IsInstanceOfType) : Blank(f.FieldType, f.Name, holder);
					if (value != null) f.SetValue(c, value);
				}
		}
	}

	static void Collect(Transform t, List<Component> all)
	{
		all.AddRange(t.gameObject.GetComponents<Component>());
		foreach (Transform child in t) Collect(child, all);
	}

	static object Blank(Type type, string name, Transform holder)
	{
		if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
		{
			if (type.IsAbstract || type == typeof(MonoBehaviour) || type == typeof(Behaviour) || type == typeof(Component)) return null;
			GameObject go = new GameObject(name);
			go.transform.SetParent(holder, false);
			if (type == typeof(GameObject)) { go.SetActive(false); return go; }
			return type == typeof(Transform) ? go.transform : go.GetComponent(type) ?? go.AddComponent(type);
		}
		return type.IsAbstract ? null : Activator.CreateInstance(type);
	}
}
