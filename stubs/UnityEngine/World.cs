// Stand-in for the engine's player loop: the objects of the running scenes, engine messages sent by name
// (Awake, OnEnable, Start, FixedUpdate, Update, LateUpdate, OnDisable, OnDestroy), Invoke, coroutines,
// Destroy at the end of the frame, scene loads and simulated time. Internal; the host drives it through StandIn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class World
	{
		class PendingInvoke { public MonoBehaviour owner; public string method; public float due, repeat; public bool cancelled; }

		static List<GameObject> objects = new List<GameObject>();
		static List<PendingInvoke> invokes = new List<PendingInvoke>();
		static List<Coroutine> routines = new List<Coroutine>();
		static List<Object> destroys = new List<Object>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static List<Component> deferred;
		internal static object pendingLevel;
		static float fixedClock;

		internal static void Clear()
		{
			foreach (GameObject go in objects) { go.destroyed = true; foreach (Component c in go.components) c.destroyed = true; }
			objects = new List<GameObject>(); invokes = new List<PendingInvoke>();
			routines = new List<Coroutine>(); destroys = new List<Object>();
			deferred = null; pendingLevel = null; fixedClock = 0;
		}

		internal static void Add(GameObject go) { objects.Add(go); }
		internal static List<GameObject> Objects() { return objects.FindAll(o => !o.destroyed); }

		// ---- messages -------------------------------------------------------------------------------

		internal static MethodInfo FindMethod(Type type, string name, int args)
		{
			string key = type.FullName + "." + name + "/" + args;
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length == args) { found = m; break; }
			methods[key] = found;
			return found;
		}

		/// <summary>Calls the method if the behaviour has it; an exception is logged and the loop goes on, as in the engine.</summary>
		internal static bool Call(Component target, string name, object[] args)
		{
			if (!(target is MonoBehaviour) || target.destroyed) return false;
			MethodInfo m = FindMethod(target.GetType(), name, args == null ? 0 : args.Length);
			if (m == null) return false;
			try
			{
				object result = m.Invoke(target, args);
				if (result is IEnumerator) StartRoutine((MonoBehaviour)target, (IEnumerator)result, name);
			}
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
			return true;
		}

		internal static void Send(GameObject go, string name, object[] args, bool quiet)
		{
			bool received = false;
			foreach (Component c in go.components.ToArray()) received |= Call(c, name, args);
			if (!received && !quiet) Debug.LogWarning("SendMessage " + name + " has no receiver on " + go.name);
		}

		internal static void Broadcast(string name, params object[] args)
		{
			foreach (GameObject go in Objects())
				foreach (Component c in go.components.ToArray())
				{
					Behaviour b = c as MonoBehaviour;
					if (b != null && !b.destroyed && b.awoken && b.isActiveAndEnabled) Call(b, name, args);
				}
		}

		// ---- life cycle ------------------------------------------------------------------------------

		internal static void ComponentAdded(Component c)
		{
			if (deferred != null) { deferred.Add(c); return; }
			if (c.gameObject.activeInHierarchy) Wake(c);
		}

		static void Wake(Component c)
		{
			Behaviour b = c as Behaviour;
			if (b == null || b.awoken || b.destroyed) return;
			b.awoken = true;
			Call(b, "Awake", null);
			if (b.enabledValue && !b.destroyed && b.gameObject.activeInHierarchy) Call(b, "OnEnable", null);
		}

		internal static void ActiveChanged(GameObject go, bool before)
		{
			bool after = go.activeInHierarchy;
			if (before == after) return;
			if (!after) StopRoutines(go);
			if (deferred != null && after) return;
			foreach (Component c in go.components.ToArray())
			{
				Behaviour b = c as Behaviour;
				if (b == null) continue;
				if (after) { if (!b.awoken) Wake(b); else if (b.enabledValue) Call(b, "OnEnable", null); }
				else if (b.awoken && b.enabledValue) Call(b, "OnDisable", null);
			}
			foreach (Transform child in go.transform.children.ToArray())
				if (child.gameObject.activeSelf) ActiveChanged(child.gameObject, before);
		}

		internal static void EnabledChanged(Behaviour b)
		{
			if (!b.gameObject.activeInHierarchy || !b.awoken) return;
			Call(b, b.enabledValue ? "OnEnable" : "OnDisable", null);
		}

		/// <summary>Runs a scene builder: components added meanwhile wake (Awake, OnEnable) only once it returns,
		/// so the references a scene holds are set before any Awake reads them.</summary>
		internal static void Build(Action builder)
		{
			List<Component> outer = deferred;
			deferred = new List<Component>();
			try { builder(); }
			finally
			{
				List<Component> woken = deferred;
				deferred = outer;
				foreach (Component c in woken)
					if (!c.destroyed && c.gameObject.activeInHierarchy) Wake(c);
			}
		}

		// ---- Instantiate -------------------------------------------------------------------------------

		internal static Object Clone(Object original, Transform parent)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<object, object> map = new Dictionary<object, object>();
			List<Component> created = new List<Component>();
			GameObject copy = CopyTree(source, map, created);
			copy.name = source.name + "(Clone)";
			copy.transform.localPosition = source.transform.position;
			foreach (Component c in created) Remap(c, map);
			if (parent != null) copy.transform.SetParent(parent, true);
			foreach (Component c in created) ComponentAdded(c);
			return original is GameObject ? copy : (Object)map[original];
		}

		static GameObject CopyTree(GameObject source, Dictionary<object, object> map, List<Component> created)
		{
			GameObject copy = new GameObject(source.name);
			copy.tag = source.tag; copy.layer = source.layer; copy.activeSelfValue = source.activeSelfValue;
			copy.components.Clear();
			map[source] = copy;
			foreach (Component c in source.components)
			{
				if (c.destroyed) continue;
				Component cc = c.ShallowCopy();
				cc.gameObjectValue = copy;
				Behaviour b = cc as Behaviour;
				if (b != null) { b.awoken = false; b.started = false; }
				Transform t = cc as Transform;
				if (t != null) { t.parentValue = null; t.children = new List<Transform>(); }
				copy.components.Add(cc);
				map[c] = cc;
				if (!(cc is Transform)) created.Add(cc);
			}
			foreach (Transform child in source.transform.children)
			{
				GameObject childCopy = CopyTree(child.gameObject, map, created);
				childCopy.transform.parentValue = copy.transform;
				copy.transform.children.Add(childCopy.transform);
			}
			return copy;
		}

		/// <summary>Copies the collections a component holds and points references into the original tree at the copy's parts.</summary>
		static void Remap(Component c, Dictionary<object, object> map)
		{
			for (Type t = c.GetType(); t != null && t != typeof(Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.DeclaringType == typeof(Component) || f.DeclaringType == typeof(Transform) && f.Name != "localPosition" && f.Name != "localScale" && f.Name != "localRotation") continue;
					object v = f.GetValue(c);
					if (v == null) continue;
					object mapped;
					// Other object references, such as instances of plain serializable classes,
					// stay shared between original and copy here, unlike Unity, which gives a
					// clone its own copies.
					if (v is Object && map.TryGetValue(v, out mapped)) f.SetValue(c, mapped);
					else if (v is Array)
					{
						Array a = (Array)((Array)v).Clone();
						for (int i = 0; i < a.Length; i++) { object e = a.GetValue(i); if (e != null && map.TryGetValue(e, out mapped)) a.SetValue(mapped, i); }
						f.SetValue(c, a);
					}
					else if (v is IList && v.GetType().IsGenericType)
					{
						IList l = (IList)Activator.CreateInstance(v.GetType());
						foreach (object e in (IList)v) l.Add(e != null && map.TryGetValue(e, out mapped) ? mapped : e);
						f.SetValue(c, l);
					}
					else if (v is IDictionary && v.GetType().IsGenericType) f.SetValue(c, Activator.CreateInstance(v.GetType(), v));
				}
		}

		// ---- Destroy -----------------------------------------------------------------------------------

		internal static void ScheduleDestroy(Object target) { destroys.Add(target); }

		internal static void DestroyNow(Object target)
		{
			if (target.destroyed) return;
			GameObject go = target as GameObject;
			if (go == null)
			{
				Component c = (Component)target;
				Behaviour b = c as Behaviour;
				if (b != null && b.awoken)
				{
					if (b.enabledValue && c.gameObject.activeInHierarchy) Call(b, "OnDisable", null);
					Call(b, "OnDestroy", null);
				}
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				return;
			}
			if (go.activeInHierarchy)
			{
				bool before = true;
				go.activeSelfValue = false;
				ActiveChanged(go, before);
			}
			DestroyTree(go);
			if (go.transform.parentValue != null) go.transform.parentValue.children.Remove(go.transform);
		}

		static void DestroyTree(GameObject go)
		{
			foreach (Transform child in go.transform.children.ToArray()) DestroyTree(child.gameObject);
			foreach (Component c in go.components.ToArray())
			{
				Behaviour b = c as Behaviour;
				if (b != null && b.awoken) Call(b, "OnDestroy", null);
				c.destroyed = true;
			}
			go.destroyed = true;
			StopRoutines(go);
		}

		// ---- Invoke ------------------------------------------------------------------------------------

		internal static void AddInvoke(MonoBehaviour owner, string method, float delay, float repeat)
		{
			invokes.Add(new PendingInvoke { owner = owner, method = method, due = Time.time + delay, repeat = repeat });
		}
		internal static void CancelInvokes(MonoBehaviour owner, string method)
		{
			foreach (PendingInvoke p in invokes) if (p.owner == owner && (method == null || p.method == method)) p.cancelled = true;
		}
		internal static bool IsInvoking(MonoBehaviour owner, string method)
		{
			return invokes.Exists(p => !p.cancelled && p.owner == owner && (method == null || p.method == method));
		}

		static void RunInvokes()
		{
			foreach (PendingInvoke p in invokes.ToArray())
			{
				if (p.cancelled || p.due > Time.time) continue;
				if (p.owner.destroyed) { p.cancelled = true; continue; }
				if (p.repeat > 0) p.due += p.repeat; else p.cancelled = true;
				if (FindMethod(p.owner.GetType(), p.method, 0) == null)
					Debug.LogError("Trying to Invoke method: " + p.owner.GetType().Name + "." + p.method + " couldn't be called.");
				else Call(p.owner, p.method, null);
			}
			invokes.RemoveAll(p => p.cancelled);
		}

		// ---- coroutines --------------------------------------------------------------------------------

		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			Coroutine co = new Coroutine { owner = owner, methodName = name };
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				co.done = true;
				return co;
			}
			co.stack.Push(routine);
			routines.Add(co);
			Advance(co);
			return co;
		}

		static void StopRoutines(GameObject go) { foreach (Coroutine co in routines) if (co.owner.gameObject == go) co.stopped = true; }

		static bool Ready(Coroutine co)
		{
			object w = co.waiting;
			if (w is WaitForSeconds) return Time.time >= ((WaitForSeconds)w).seconds;
			if (w is WaitForSecondsRealtime) return Time.realtimeSinceStartup >= ((WaitForSecondsRealtime)w).seconds;
			if (w is Coroutine) return ((Coroutine)w).done;
			// Any other yielded value is ready at once and resumes in RunRoutines after Update,
			// unlike Unity, whose fixed-update and end-of-frame waits resume after FixedUpdate and
			// at the frame's end.
			return true;
		}

		/// <summary>Runs the routine up to its next yield; a nested IEnumerator runs to its end first.</summary>
		static void Advance(Coroutine co)
		{
			while (!co.stopped && co.stack.Count > 0)
			{
				IEnumerator top = co.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Debug.LogException(e); co.stopped = true; break; }
				if (!more) { co.stack.Pop(); continue; }
				object y = top.Current;
				if (y is IEnumerator) { co.stack.Push((IEnumerator)y); continue; }
				if (y is WaitForSeconds) y = new WaitForSeconds(Time.time + ((WaitForSeconds)y).seconds);
				else if (y is WaitForSecondsRealtime) y = new WaitForSecondsRealtime(Time.realtimeSinceStartup + ((WaitForSecondsRealtime)y).seconds);
				co.waiting = y;
				return;
			}
			co.done = true;
		}

		static void RunRoutines()
		{
			// A routine started during this frame's Start, Update or invokes is already in the
			// list, and a null yield counts as ready, so it resumes again in the same frame,
			// unlike Unity, which resumes it in the next one.
			foreach (Coroutine co in routines.ToArray())
				if (!co.stopped && !co.done && !co.owner.destroyed && Ready(co)) Advance(co);
			routines.RemoveAll(co => co.stopped || co.done || co.owner.destroyed);
		}

		// ---- the frame ---------------------------------------------------------------------------------

		internal static void Frame(float dt)
		{
			Time.BeginFrame(dt);
			Input.BeginFrame();
			foreach (GameObject go in Objects())
				foreach (Component c in go.components.ToArray())
				{
					Behaviour b = c as MonoBehaviour;
					if (b != null && b.awoken && !b.started && !b.destroyed && b.isActiveAndEnabled) { b.started = true; Call(b, "Start", null); }
				}
			fixedClock += Time.deltaTime;
			while (fixedClock >= Time.fixedDeltaTime && Time.deltaTime > 0)
			{
				fixedClock -= Time.fixedDeltaTime;
				Broadcast("FixedUpdate");
				Physics.Step(Time.fixedDeltaTime);
			}
			Broadcast("Update");
			RunInvokes();
			RunRoutines();
			Broadcast("LateUpdate");
			Renderer.CheckVisibility();
			foreach (Object target in destroys.ToArray()) DestroyNow(target);
			destroys.Clear();
			objects.RemoveAll(o => o.destroyed);
			if (pendingLevel != null) LoadPending();
		}

		static void LoadPending()
		{
			object level = pendingLevel;
			pendingLevel = null;
			Action builder = StandIn.SceneBuilder(level);
			foreach (GameObject go in Objects())
				if (go.transform.parentValue == null && !go.keep) DestroyNow(go);
			objects.RemoveAll(o => o.destroyed);
			Application.SetLoaded(level);
			Build(builder);
		}
	}
}
