// Stand-in for Unity's Android JNI bridge (AndroidJavaObject, AndroidJavaClass, AndroidJNI, AndroidJNIHelper, jvalue):
// there is no Java VM here; calls on Java objects write one line "[Android] <object>.<method>(args)" and return nothing.
using System;
using System.Globalization;
using System.Text;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		// What the object is: a class name, a static field path, or a constructed class with its arguments.
		readonly string description;

		public AndroidJavaObject(string className, params object[] args)
		{
			description = args == null || args.Length == 0 ? className : className + "(" + FormatArgs(args) + ")";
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

		// No Java VM, so there is no raw JNI reference.
		public IntPtr GetRawObject()
		{
			return IntPtr.Zero;
		}

		public IntPtr GetRawClass()
		{
			return IntPtr.Zero;
		}

		public void Dispose()
		{
			// Nothing to release: no Java reference is held.
		}

		public override string ToString()
		{
			return description;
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
	}
#pragma warning restore CS8981

	public static class AndroidJNIHelper
	{
		// No Java VM: no method can be looked up.
		public static IntPtr GetMethodID(IntPtr javaClass, string methodName, string signature)
		{
			return IntPtr.Zero;
		}

		// No Java VM: the arguments cannot become Java references, so the array holds empty values.
		public static jvalue[] CreateJNIArgArray(object[] args)
		{
			return new jvalue[args == null ? 0 : args.Length];
		}
	}

	public static class AndroidJNI
	{
		public static IntPtr CallObjectMethod(IntPtr obj, IntPtr methodID, jvalue[] args)
		{
			return IntPtr.Zero;
		}
	}
}
