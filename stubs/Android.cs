// Stand-in for the Unity engine's bridge to Java (AndroidJavaClass, AndroidJavaObject): the Java
// class is found among the loaded types by its full name, so the Android side's stand-in is a C#
// class of that namespace and name; its static fields and methods are reached by reflection.
using System;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		internal object instance;
		internal Type type;

		public void Call(string methodName, params object[] args) { Invoke(methodName, args); }

		public T Call<T>(string methodName, params object[] args)
		{
			return (T)Convert.ChangeType(Invoke(methodName, args), typeof(T));
		}

		object Invoke(string methodName, object[] args)
		{
			args = args ?? new object[] { null };
			MethodInfo m = type.GetMethods().First(x => x.Name == methodName && x.GetParameters().Length == args.Length);
			return m.Invoke(instance, args);
		}

		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className)
		{
			type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className)).First(t => t != null);
		}

		public T GetStatic<T>(string fieldName)
		{
			object value = type.GetField(fieldName).GetValue(null);
			if (typeof(T) == typeof(AndroidJavaObject))
				return (T)(object)new AndroidJavaObject { instance = value, type = value.GetType() };
			return (T)value;
		}
	}
}
