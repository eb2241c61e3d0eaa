// Stand-in for Unity's Android JNI bridge (AndroidJavaObject, AndroidJavaClass, AndroidJNI, AndroidJNIHelper, jvalue):
// there is no Java VM here; a static call on a Java object writes one line "[Android] <object>.<method>(args)".
// Each Java object handed out as a raw reference is kept under that reference, and a java.util.HashMap keeps what is
// put in it (HashMap.put through AndroidJNI.CallObjectMethod), so a logged map shows its keys and values.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		// What the object is: a class name, a static field path, or a constructed class with its arguments.
		readonly string description;
		// The class, and a java.lang.String's text.
		readonly string className, text;
		// A java.util.HashMap's entries, in the order they were put.
		readonly List<KeyValuePair<AndroidJavaObject, AndroidJavaObject>> entries = new List<KeyValuePair<AndroidJavaObject, AndroidJavaObject>>();
		// The raw references handed out (0 is Java's null), and this object's own.
		static readonly Dictionary<IntPtr, object> references = new Dictionary<IntPtr, object>();
		static long lastReference;
		IntPtr reference;

		public AndroidJavaObject(string className, params object[] args)
		{
			this.className = className;
			description = args == null || args.Length == 0 ? className : className + "(" + FormatArgs(args) + ")";
			if (className == "java.lang.String" && args != null && args.Length == 1) text = args[0] as string;
		}

		AndroidJavaObject(string description, bool unused)
		{
			this.description = description;
		}

		public T GetStatic<T>(string fieldName)
		{
			if (typeof(T) == typeof(AndroidJavaObject))
				return (T)(object)new AndroidJavaObject(description + "." + fieldName, false);
			return default(T);
		}

		public void CallStatic(string methodName, params object[] args)
		{
			UnityEngine.EngineHost.Out.WriteLine("[Android] " + description + "." + methodName + "(" + FormatArgs(args) + ")");
		}

		// The object's reference, kept until it is disposed.
		public IntPtr GetRawObject()
		{
			if (reference == IntPtr.Zero) reference = Reference(this);
			return reference;
		}

		// The class is known by its name.
		public IntPtr GetRawClass()
		{
			return Reference(className);
		}

		internal static IntPtr Reference(object target)
		{
			IntPtr next = new IntPtr(++lastReference);
			references[next] = target;
			return next;
		}

		internal static object Referenced(IntPtr reference)
		{
			object target;
			if (reference != IntPtr.Zero && references.TryGetValue(reference, out target)) return target;
			throw new ArgumentException("no Java object at reference " + reference);
		}

		// HashMap.put: the entry replaces one under an equal key; the value it replaces is answered.
		internal AndroidJavaObject Put(AndroidJavaObject key, AndroidJavaObject value)
		{
			int at = entries.FindIndex(e => e.Key.Equals(key));
			AndroidJavaObject previous = at < 0 ? null : entries[at].Value;
			if (at < 0) entries.Add(new KeyValuePair<AndroidJavaObject, AndroidJavaObject>(key, value));
			else entries[at] = new KeyValuePair<AndroidJavaObject, AndroidJavaObject>(key, value);
			return previous;
		}

		// The C# side's reference goes; what a map holds stays in the map.
		public void Dispose()
		{
			if (reference != IntPtr.Zero) references.Remove(reference);
			reference = IntPtr.Zero;
		}

		// Strings are equal by their text, as Java's String.equals.
		public override bool Equals(object other)
		{
			AndroidJavaObject o = other as AndroidJavaObject;
			return text != null && o != null ? text == o.text : ReferenceEquals(this, other);
		}

		public override int GetHashCode()
		{
			return text != null ? text.GetHashCode() : base.GetHashCode();
		}

		// A map is written with its entries as Java writes them: java.util.HashMap{key=value, ...}.
		public override string ToString()
		{
			if (className != "java.util.HashMap") return description;
			var map = new StringBuilder(description).Append('{');
			for (int i = 0; i < entries.Count; i++) map.Append(i > 0 ? ", " : "").Append(entries[i].Key.Text()).Append('=').Append(entries[i].Value.Text());
			return map.Append('}').ToString();
		}

		string Text()
		{
			return text ?? ToString();
		}

		static string FormatArgs(object[] args)
		{
			if (args == null)
				return "";
			var text = new StringBuilder();
			for (int i = 0; i < args.Length; i++)
			{
				object arg = args[i];
				if (i > 0)
					text.Append(", ");
				if (arg == null)
					text.Append("null");
				else if (arg is string)
					text.Append('"').Append((string)arg).Append('"');
				else if (arg is bool)
					text.Append((bool)arg ? "true" : "false");
				else
					text.Append(Convert.ToString(arg, CultureInfo.InvariantCulture));
			}
			return text.ToString();
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}
	}

#pragma warning disable CS8981 // Unity's name for a JNI argument value is lower-case.
	public struct jvalue
	{
		// An object argument's reference.
		public IntPtr l;
	}
#pragma warning restore CS8981

	public static class AndroidJNIHelper
	{
		// A method is known by its class, name and signature.
		public static IntPtr GetMethodID(IntPtr javaClass, string methodName, string signature)
		{
			return AndroidJavaObject.Reference(AndroidJavaObject.Referenced(javaClass) + "." + methodName + signature);
		}

		// Each Java object argument becomes its reference (null stays 0).
		public static jvalue[] CreateJNIArgArray(object[] args)
		{
			jvalue[] values = new jvalue[args == null ? 0 : args.Length];
			for (int i = 0; i < values.Length; i++)
			{
				if (args[i] is AndroidJavaObject) values[i].l = ((AndroidJavaObject)args[i]).GetRawObject();
				else if (args[i] != null) throw new NotSupportedException("a " + args[i].GetType().Name + " argument");
			}
			return values;
		}
	}

	public static class AndroidJNI
	{
		// Only java.util.HashMap.put is known; it answers the value it replaced (0 for none).
		public static IntPtr CallObjectMethod(IntPtr obj, IntPtr methodID, jvalue[] args)
		{
			object method = AndroidJavaObject.Referenced(methodID);
			if ((string)method != "java.util.HashMap.put(Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;")
				throw new NotSupportedException("no Java method " + method);
			AndroidJavaObject map = (AndroidJavaObject)AndroidJavaObject.Referenced(obj);
			AndroidJavaObject previous = map.Put((AndroidJavaObject)AndroidJavaObject.Referenced(args[0].l), (AndroidJavaObject)AndroidJavaObject.Referenced(args[1].l));
			return previous == null ? IntPtr.Zero : previous.GetRawObject();
		}
	}
}
