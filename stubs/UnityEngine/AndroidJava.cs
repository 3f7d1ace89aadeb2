// Stand-in for Unity's Android bridge (AndroidJavaObject, AndroidJavaClass, AndroidJavaProxy). A Java
// class is the C# class of the same full name (stubs/Android). Every call logs one line; a class or
// method that is not there returns the type's default.
using System;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		internal string className;
		internal object instance;

		internal AndroidJavaObject()
		{
		}

		public AndroidJavaObject(string className, params object[] args)
		{
			this.className = className;
			Type type = Log("new", args);
			if (type != null)
				instance = Activator.CreateInstance(type, Unwrap(args));
		}

		public void Call(string methodName, params object[] args)
		{
			Call<object>(methodName, args);
		}

		public T Call<T>(string methodName, params object[] args)
		{
			return Invoke<T>(Log(methodName, args), instance, methodName, args);
		}

		internal Type Log(string member, object[] args)
		{
			Debug.Log("android: " + className + "." + member + "(" + string.Join(", ", args) + ")");
			return Type.GetType(className);
		}

		internal static T Invoke<T>(Type type, object target, string methodName, object[] args)
		{
			// The method is chosen by name, by static or instance kind, and by argument count
			// only, taking the first match. Unity's bridge instead picks a Java method by the JNI
			// signature it builds from the argument types.
			MethodInfo method = type == null ? null : type.GetMethods().FirstOrDefault(m => m.Name == methodName && m.IsStatic == (target == null) && m.GetParameters().Length == args.Length);
			if (method == null)
				return default(T);
			return Wrap<T>(method.Invoke(target, Unwrap(args)));
		}

		internal static T Wrap<T>(object value)
		{
			if (typeof(T) == typeof(AndroidJavaObject))
				return (T)(object)(value == null ? null : new AndroidJavaObject { className = value.GetType().FullName, instance = value });
			return (T)value;
		}

		static object[] Unwrap(object[] args)
		{
			return args.Select(a => a is AndroidJavaObject ? ((AndroidJavaObject)a).instance : a).ToArray();
		}

		public override string ToString()
		{
			return instance == null ? className : instance.ToString();
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className)
		{
			this.className = className;
		}

		public T GetStatic<T>(string fieldName)
		{
			Type type = Log(fieldName, new object[0]);
			FieldInfo field = type == null ? null : type.GetField(fieldName);
			return field == null ? default(T) : Wrap<T>(field.GetValue(null));
		}

		public void CallStatic(string methodName, params object[] args)
		{
			CallStatic<object>(methodName, args);
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			return Invoke<T>(Log(methodName, args), null, methodName, args);
		}
	}

	// The Java side calls back through Invoke, which reaches the C# method of that name, private ones too.
	public class AndroidJavaProxy
	{
		readonly string javaInterface;

		public AndroidJavaProxy(string javaInterface)
		{
			this.javaInterface = javaInterface;
		}

		public virtual object Invoke(string methodName, object[] args)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return method.Invoke(this, args);
		}

		public override string ToString()
		{
			return javaInterface;
		}
	}
}
