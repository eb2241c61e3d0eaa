// Stand-in for the Unity engine's object model (the engine is not in the repository): Object with Unity's
// "destroyed equals null" meaning, Destroy at the end of the frame, Instantiate as a deep copy of a hierarchy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		static int nextId = 1;
		internal bool destroyed;
		/// <summary>
		/// IDs here count up from 1 for every object, while Unity gives objects created at runtime
		/// negative IDs.
		/// </summary>
		readonly int instanceId = nextId++;
		string objectName = "";

		public virtual string name { get { return objectName; } set { objectName = value ?? ""; } }
		public int GetInstanceID() { return instanceId; }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }
		public override int GetHashCode() { return instanceId; }
		public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static bool operator ==(Object a, Object b) { bool an = IsNull(a), bn = IsNull(b); return an || bn ? an && bn : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t)
		{
			if (IsNull(obj)) return;
			if (t > 0f) EngineHost.DestroyLater(obj, Time.time + t); else EngineHost.DestroyAtEndOfFrame(obj);
		}
		public static void DestroyImmediate(Object obj) { if (!IsNull(obj)) EngineHost.DestroyNow(obj); }
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			// For an object under a parent this marks its root, so the whole tree is kept. Unity
			// only logs a warning that DontDestroyOnLoad works for root GameObjects.
			if (go != null) go.transform.root.gameObject.keepOnLoad = true;
		}

		public static T[] FindObjectsOfType<T>() where T : Object { return Array.ConvertAll(FindObjectsOfType(typeof(T)), o => (T)o); }
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in EngineHost.AllObjects())
			{
				if (!go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) found.Add(go);
				foreach (Component c in go.components) if (type.IsInstanceOfType(c)) found.Add(c);
			}
			return found.ToArray();
		}

		public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
		public static Object Instantiate(Object original)
		{
			if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			if (source == null) return Cloner.CloneAsset(original);
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = Cloner.CopyTree(source, null, map);
			copy.name = source.name + "(Clone)";
			Cloner.CopyFields(map);
			foreach (Object o in map.Values) if (o is GameObject g) EngineHost.Register(g);
			if (copy.activeInHierarchy) copy.Activate();
			return original is GameObject ? copy : map[original];
		}
	}

	// Copies a hierarchy the way the engine's serializer would: serialized fields are copied, references to objects inside
	// the copied hierarchy point at the copies, everything else keeps its constructor value.
	static class Cloner
	{
		internal static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(source.name, false);
			map[source] = copy;
			copy.tag = source.tag;
			copy.layer = source.layer;
			copy.selfActive = source.selfActive;
			map[source.transform] = copy.transform;
			copy.transform.CopyLocal(source.transform);
			if (parent != null) copy.transform.AttachTo(parent);
			foreach (Component c in source.components)
			{
				if (c is Transform) continue;
				Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
				copy.Attach(cc);
				if (c is Behaviour b) ((Behaviour)cc).enabledSelf = b.enabledSelf;
				map[c] = cc;
			}
			for (int i = 0; i < source.transform.childCount; i++) CopyTree(source.transform.GetChild(i).gameObject, copy.transform, map);
			return copy;
		}

		internal static void CopyFields(Dictionary<Object, Object> map)
		{
			foreach (KeyValuePair<Object, Object> pair in new List<KeyValuePair<Object, Object>>(map))
				if (pair.Key is Component && !(pair.Key is Transform)) CopyObject(pair.Key, pair.Value, map);
		}

		internal static Object CloneAsset(Object original)
		{
			Object copy = (Object)Activator.CreateInstance(original.GetType(), true);
			CopyObject(original, copy, new Dictionary<Object, Object>());
			copy.name = original.name + "(Clone)";
			return copy;
		}

		static readonly Assembly engine = typeof(Object).Assembly;

		static void CopyObject(object from, object to, Dictionary<Object, Object> map)
		{
			// The engine's own bookkeeping in the base classes (lifecycle state, coroutines) is not copied.
			for (Type t = from.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!Serialized(f)) continue;
					f.SetValue(to, CopyValue(f.GetValue(from), map));
				}
		}

		static bool Serialized(FieldInfo f)
		{
			if (f.IsInitOnly || f.IsLiteral || f.IsNotSerialized) return false;
			if (f.DeclaringType.Assembly == engine) return true;
			return f.IsPublic || f.IsDefined(typeof(SerializeField), false);
		}

		static object CopyValue(object value, Dictionary<Object, Object> map)
		{
			if (value == null) return null;
			if (value is Object o) return map.TryGetValue(o, out Object m) ? m : o;
			Type t = value.GetType();
			// Delegates and any struct are passed to the copy whole here. Unity's serializer skips
			// delegate fields and non-serializable structs, so the copy keeps its constructor
			// value.
			if (t.IsPrimitive || t.IsEnum || value is string || value is Delegate || t.IsValueType) return value;
			if (value is Array a)
			{
				Array copy = Array.CreateInstance(t.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) copy.SetValue(CopyValue(a.GetValue(i), map), i);
				return copy;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList list = (IList)Activator.CreateInstance(t);
				foreach (object item in (IList)value) list.Add(CopyValue(item, map));
				return list;
			}
			if (t.IsDefined(typeof(SerializableAttribute), false) && t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null && !(value is IEnumerable))
			{
				object copy = Activator.CreateInstance(t, true);
				// Every field not marked NonSerialized is copied here, private ones included.
				// Unity copies only public or SerializeField fields of a serializable class.
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if (!f.IsNotSerialized) f.SetValue(copy, CopyValue(f.GetValue(value), map));
				return copy;
			}
			// The copy shares the original's object here, for example a Dictionary. Unity does not
			// serialize such fields, so the copy keeps its constructor value.
			return value;
		}
	}

	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class SpaceAttribute : Attribute { public SpaceAttribute() { } }
}
