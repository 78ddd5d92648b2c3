// Stand-in for the engine's object model: Object, GameObject, Component, Behaviour, MonoBehaviour and
// the attributes the scripts carry. Objects live in StandIn's world; engine messages are sent by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objName;
		public virtual string name { get { return objName; } set { objName = value; } }

		/// <summary>A destroyed object compares equal to null, as in the engine.</summary>
		public static bool operator ==(Object a, Object b)
		{
			bool an = ReferenceEquals(a, null) || a.destroyed, bn = ReferenceEquals(b, null) || b.destroyed;
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }
		public override bool Equals(object o) { return o is Object && this == (Object)o; }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
		/// <summary>
		/// Unity gives the name followed by the type in parentheses; this stub gives the bare name.
		/// </summary>
		public override string ToString() { return name; }

		public static T Instantiate<T>(T original) where T : Object { return (T)World.Clone(original, null); }
		public static Object Instantiate(Object original) { return World.Clone(original, null); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			T copy = (T)World.Clone(original, null);
			Transform t = copy is GameObject ? ((GameObject)(Object)copy).transform : ((Component)(Object)copy).transform;
			t.position = position; t.rotation = rotation;
			return copy;
		}

		/// <summary>Destroyed at the end of the frame.</summary>
		public static void Destroy(Object obj) { if (obj != null) World.ScheduleDestroy(obj); }
		public static void DestroyImmediate(Object obj) { if (obj != null) World.DestroyNow(obj); }
		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? ((Component)obj).gameObject;
			// Unity keeps only a root object and warns for any other, but this stub keeps the
			// whole hierarchy by marking its root, and it throws on an Object that is neither a
			// GameObject nor a Component.
			go.transform.root.gameObject.keep = true;
		}
		public static T FindObjectOfType<T>() where T : Object { T[] all = FindObjectsOfType<T>(); return all.Length > 0 ? all[0] : null; }
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			List<T> found = new List<T>();
			foreach (GameObject go in World.Objects())
				if (go.activeInHierarchy)
				{
					if (go is T) found.Add((T)(Object)go);
					foreach (Component c in go.components) if (c is T && !c.destroyed) found.Add((T)(Object)c);
				}
			return found.ToArray();
		}
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in World.Objects())
				if (go.activeInHierarchy)
				{
					if (type.IsInstanceOfType(go)) found.Add(go);
					foreach (Component c in go.components) if (type.IsInstanceOfType(c) && !c.destroyed) found.Add(c);
				}
			return found.ToArray();
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool activeSelfValue = true;
		internal bool keep;
		public string tag = "Untagged";
		public int layer;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			Transform t = new Transform();
			t.gameObjectValue = this;
			components.Add(t);
			World.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activeSelfValue; } }
		public bool activeInHierarchy
		{
			get { return activeSelfValue && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (value == activeSelfValue) return;
			bool before = activeInHierarchy;
			activeSelfValue = value;
			World.ActiveChanged(this, before);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			if (type == typeof(RectTransform) && !(components[0] is RectTransform)) return BecomeRect();
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObjectValue = this;
			if (c is MonoBehaviour) Serialized(c);
			components.Add(c);
			World.ComponentAdded(c);
			return c;
		}

		/// <summary>As in the engine, a RectTransform takes the place of the object's Transform.</summary>
		RectTransform BecomeRect()
		{
			Transform old = transform;
			RectTransform rect = new RectTransform { gameObjectValue = this, localPosition = old.localPosition, localScale = old.localScale, localRotation = old.localRotation };
			rect.parentValue = old.parentValue;
			rect.children = old.children;
			if (old.parentValue != null) old.parentValue.children[old.parentValue.children.IndexOf(old)] = rect;
			foreach (Transform child in rect.children) child.parentValue = rect;
			components[0] = rect;
			return rect;
		}

		/// <summary>As the engine's serializer does, a script's public (or [SerializeField]) strings, arrays and
		/// lists start empty rather than null.</summary>
		static void Serialized(Component c)
		{
			for (Type t = c.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Unity's serializer also fills public or [SerializeField] fields of
					// [Serializable] classes with new instances; this stub leaves them null.
					if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false) || f.GetValue(c) != null) continue;
					if (f.FieldType == typeof(string)) f.SetValue(c, "");
					else if (f.FieldType.IsArray) f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
					else if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(f.FieldType));
				}
		}

		public T GetComponent<T>() { foreach (Component c in components) if (c is T && !c.destroyed) return (T)(object)c; return default(T); }
		public Component GetComponent(Type type) { foreach (Component c in components) if (type.IsInstanceOfType(c) && !c.destroyed) return c; return null; }
		public T[] GetComponents<T>() { List<T> l = new List<T>(); foreach (Component c in components) if (c is T && !c.destroyed) l.Add((T)(object)c); return l.ToArray(); }
		public T GetComponentInChildren<T>()
		{
			T mine = GetComponent<T>();
			if (mine != null) return mine;
			// Unity's parameterless GetComponentInChildren and GetComponentsInChildren skip
			// inactive objects, but this stub searches every child, active or not.
			foreach (Transform child in transform) { T found = child.gameObject.GetComponentInChildren<T>(); if (found != null) return found; }
			return default(T);
		}
		public T[] GetComponentsInChildren<T>()
		{
			List<T> l = new List<T>(GetComponents<T>());
			foreach (Transform child in transform) l.AddRange(child.gameObject.GetComponentsInChildren<T>());
			return l.ToArray();
		}

		public void SendMessage(string methodName) { World.Send(this, methodName, null, false); }
		public void SendMessage(string methodName, object value) { World.Send(this, methodName, new object[] { value }, false); }

		public static GameObject Find(string name)
		{
			// Unity reads a name containing '/' as a path through the hierarchy; this stub only
			// compares whole names.
			foreach (GameObject go in World.Objects()) if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}
		public static GameObject FindGameObjectWithTag(string tag)
		{
			// Unity throws for a tag not defined in the project; this stub accepts any string and
			// returns null when nothing matches.
			foreach (GameObject go in World.Objects()) if (go.tag == tag && go.activeInHierarchy) return go;
			return null;
		}
	}

	public class Component : Object
	{
		internal GameObject gameObjectValue;
		public GameObject gameObject { get { return gameObjectValue; } }
		public Transform transform { get { return gameObjectValue.transform; } }
		public override string name { get { return gameObjectValue.name; } set { gameObjectValue.name = value; } }
		public string tag { get { return gameObjectValue.tag; } set { gameObjectValue.tag = value; } }
		public T GetComponent<T>() { return gameObjectValue.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObjectValue.GetComponent(type); }
		public T[] GetComponents<T>() { return gameObjectValue.GetComponents<T>(); }
		public T GetComponentInChildren<T>() { return gameObjectValue.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>() { return gameObjectValue.GetComponentsInChildren<T>(); }
		internal Component ShallowCopy() { return (Component)MemberwiseClone(); }
		public void SendMessage(string methodName) { gameObjectValue.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { gameObjectValue.SendMessage(methodName, value); }
	}

	public class Behaviour : Component
	{
		internal bool enabledValue = true;
		internal bool awoken, started;
		public bool enabled
		{
			get { return enabledValue; }
			set
			{
				if (value == enabledValue) return;
				enabledValue = value;
				World.EnabledChanged(this);
			}
		}
		public bool isActiveAndEnabled { get { return enabledValue && gameObject.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time) { World.AddInvoke(this, methodName, time, -1); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { World.AddInvoke(this, methodName, time, repeatRate); }
		public void CancelInvoke() { World.CancelInvokes(this, null); }
		public void CancelInvoke(string methodName) { World.CancelInvokes(this, methodName); }
		public bool IsInvoking(string methodName) { return World.IsInvoking(this, methodName); }

		public Coroutine StartCoroutine(IEnumerator routine) { return World.StartRoutine(this, routine, null); }
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo m = World.FindMethod(GetType(), methodName, value == null ? 0 : 1);
			if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
				throw new MissingMethodException(GetType().Name, methodName + " (coroutine)");
			IEnumerator routine = (IEnumerator)m.Invoke(this, value == null ? null : new object[] { value });
			return World.StartRoutine(this, routine, methodName);
		}
		public static void print(object message) { Debug.Log(message); }
	}

	public class ScriptableObject : Object { }

	/// <summary>Behaviour on an animator state; the stand-in's Animator runs no states, so the hooks are only overridable.</summary>
	public class StateMachineBehaviour : ScriptableObject
	{
		public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal string methodName;
		internal Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object waiting;
		internal bool stopped, done;
	}

	public class YieldInstruction { }
	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
	/// <summary>
	/// In Unity this type derives from CustomYieldInstruction, not YieldInstruction.
	/// </summary>
	public class WaitForSecondsRealtime : YieldInstruction
	{
		internal float seconds;
		public WaitForSecondsRealtime(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Class)] public class ExecuteInEditMode : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
}
