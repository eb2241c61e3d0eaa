// Stand-in for the Unity engine's GameObject (the engine is not in the repository): components, active state,
// tags and layers, Find by name and path, SendMessage by method name.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool selfActive = true;
		internal bool keepOnLoad;
		internal bool asset;
		Transform ownTransform;

		/// <summary>
		/// Any string can be set as the tag here, while Unity throws when a tag that is not defined
		/// in the project is assigned.
		/// </summary>
		public string tag = "Untagged";
		public int layer;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, true) { }
		internal GameObject(string name, bool register)
		{
			this.name = name;
			ownTransform = new Transform();
			Attach(ownTransform);
			if (register) EngineHost.Register(this);
		}

		internal void Attach(Component c) { c.owner = this; components.Add(c); }

		public Transform transform { get { return ownTransform; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return selfActive; } }
		public bool activeInHierarchy { get { return !asset && selfActive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			if (selfActive == value) return;
			if (value)
			{
				selfActive = true;
				if (activeInHierarchy) Activate();
			}
			else
			{
				bool was = activeInHierarchy;
				if (was) Deactivate();
				selfActive = false;
			}
		}

		// Awake / OnEnable for the behaviours of this subtree as it becomes active; an audio source with a clip set to play on awake plays.
		internal void Activate()
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour b && !b.destroyed) b.Activated();
				else if (c is AudioSource a && a.playOnAwake && a.clip != null && a.enabled) a.Play();
			foreach (Transform child in transform.Children())
				if (child.gameObject.selfActive) child.gameObject.Activate();
		}
		internal void Deactivate()
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour b && !b.destroyed) b.Deactivated();
			foreach (Transform child in transform.Children())
				if (child.gameObject.selfActive) child.gameObject.Deactivate();
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			Attach(c);
			if (c is MonoBehaviour b && activeInHierarchy) b.Activated();
			return c;
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type type)
		{
			foreach (Component c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}
		public Component GetComponent(string type)
		{
			foreach (Component c in components) if (!c.destroyed && c.GetType().Name == type) return c;
			return null;
		}
		public T[] GetComponents<T>() { return Array.ConvertAll(GetComponents(typeof(T)), c => (T)(object)c); }
		public Component[] GetComponents(Type type) { return components.FindAll(c => !c.destroyed && type.IsInstanceOfType(c)).ToArray(); }
		public T GetComponentInChildren<T>() { return transform.GetComponentInChildren<T>(); }
		public T GetComponentInChildren<T>(bool includeInactive) { return transform.GetComponentInChildren<T>(includeInactive); }
		public T[] GetComponentsInChildren<T>() { return transform.GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return transform.GetComponentsInChildren<T>(includeInactive); }

		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			if (!Deliver(methodName, value) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		internal bool Deliver(string methodName, object value)
		{
			if (destroyed || !activeInHierarchy) return false;
			bool any = false;
			foreach (Component c in components.ToArray())
			{
				if (!(c is MonoBehaviour) || c.destroyed) continue;
				MethodInfo m = Messages.Find(c.GetType(), methodName, value);
				if (m == null) continue;
				any = true;
				Messages.Invoke(c, m, value);
			}
			return any;
		}

		public static GameObject Find(string name)
		{
			if (string.IsNullOrEmpty(name)) return null;
			string[] parts = name.TrimStart('/').Split('/');
			foreach (GameObject go in EngineHost.AllObjects())
			{
				if (!go.activeInHierarchy || go.name != parts[parts.Length - 1]) continue;
				Transform t = go.transform;
				bool fits = true;
				for (int i = parts.Length - 2; i >= 0 && fits; i--)
				{
					t = t.parent;
					fits = t != null && t.name == parts[i];
				}
				if (fits && (!name.StartsWith("/") || t.parent == null)) return go;
			}
			return null;
		}
		/// <summary>
		/// A tag that is not defined gives an empty array in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> found = new List<GameObject>();
			foreach (GameObject go in EngineHost.AllObjects()) if (go.activeInHierarchy && go.tag == tag) found.Add(go);
			return found.ToArray();
		}
	}

	// Finds and calls the method a message names: private too, with no argument or one that takes the value.
	static class Messages
	{
		static readonly Dictionary<(Type, string, Type), MethodInfo> cache = new Dictionary<(Type, string, Type), MethodInfo>();

		internal static MethodInfo Find(Type type, string name, object value)
		{
			var key = (type, name, value?.GetType());
			if (cache.TryGetValue(key, out MethodInfo found)) return found;
			MethodInfo zero = null, one = null;
			for (Type t = type; t != null && zero == null && one == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != name) continue;
					ParameterInfo[] ps = m.GetParameters();
					if (ps.Length == 0) zero = m;
					else if (ps.Length == 1 && (value == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(value))) one = m;
				}
			MethodInfo best = value == null ? zero ?? one : one ?? zero;
			cache[key] = best;
			return best;
		}

		internal static void Invoke(object target, MethodInfo m, object value)
		{
			object result;
			try { result = m.Invoke(target, m.GetParameters().Length == 1 ? new[] { value } : null); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return; }
			if (result is System.Collections.IEnumerator routine && target is MonoBehaviour b) b.StartCoroutine(routine);
		}
	}
}
