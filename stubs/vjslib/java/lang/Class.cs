// Stand-in for the Visual J# runtime (vjslib): java.lang.Class, written from the project's callers.
// A Class wraps a System.Type; FromType hands out one canonical instance per type, so == compares classes.
using System.Reflection;
using Type = global::System.Type;

namespace java.lang
{
	public sealed class Class
	{
		private static readonly global::System.Collections.Generic.Dictionary<Type, Class> classes = new global::System.Collections.Generic.Dictionary<Type, Class>();
		private readonly Type type;

		private Class(Type type) { this.type = type; }

		public static Class FromType(Type t)
		{
			if (t == null) return null;
			lock (classes)
			{
				Class c;
				if (!classes.TryGetValue(t, out c)) { c = new Class(t); classes[t] = c; }
				return c;
			}
		}

		public static Type ToType(Class c) { return c == null ? null : c.type; }

		public static Class forName(string name)
		{
			if (name == null) throw new NullPointerException();
			if (name == "java.lang.String") return FromType(typeof(string));
			if (name == "java.lang.Object") return FromType(typeof(object));
			string clr = name.Replace('$', '+');
			// Array names such as "[I" are not matched by this search. They throw
			// ClassNotFoundException here, but Java returns the array class.
			foreach (Assembly a in global::System.AppDomain.CurrentDomain.GetAssemblies())
			{
				Type t = a.GetType(clr, false);
				if (t != null) return FromType(t);
			}
			throw new ClassNotFoundException(name);
		}

		public string getName()
		{
			if (type == typeof(string)) return "java.lang.String";
			if (type == typeof(object)) return "java.lang.Object";
			if (type.IsPrimitive || type == typeof(void)) return primitiveName(type);
			if (type.IsArray) return "[" + descriptor(type.GetElementType());
			return type.FullName.Replace('+', '$');
		}

		private static string primitiveName(Type t)
		{
			if (t == typeof(int)) return "int";
			if (t == typeof(long)) return "long";
			if (t == typeof(short)) return "short";
			if (t == typeof(sbyte) || t == typeof(byte)) return "byte";
			if (t == typeof(char)) return "char";
			if (t == typeof(bool)) return "boolean";
			if (t == typeof(float)) return "float";
			if (t == typeof(double)) return "double";
			if (t == typeof(void)) return "void";
			return t.Name;
		}

		private static string descriptor(Type t)
		{
			if (t.IsArray) return "[" + descriptor(t.GetElementType());
			if (t == typeof(int)) return "I";
			if (t == typeof(long)) return "J";
			if (t == typeof(short)) return "S";
			if (t == typeof(sbyte) || t == typeof(byte)) return "B";
			if (t == typeof(char)) return "C";
			if (t == typeof(bool)) return "Z";
			if (t == typeof(float)) return "F";
			if (t == typeof(double)) return "D";
			return "L" + FromType(t).getName() + ";";
		}

		public object newInstance()
		{
			if (type.IsAbstract || type.IsInterface || type.IsArray || type.IsPrimitive) throw new InstantiationException(getName());
			ConstructorInfo ctor = type.GetConstructor(BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null);
			if (ctor == null)
			{
				if (type.GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null) != null) throw new IllegalAccessException(getName());
				throw new InstantiationException(getName());
			}
			try { return ctor.Invoke(null); }
			catch (TargetInvocationException e) { global::System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
		}

		internal static Type[] types(Class[] cs)
		{
			if (cs == null) return Type.EmptyTypes;
			Type[] ts = new Type[cs.Length];
			for (int i = 0; i < cs.Length; i++) ts[i] = cs[i].type;
			return ts;
		}

		internal static Class[] classesOf(ParameterInfo[] ps)
		{
			Class[] cs = new Class[ps.Length];
			for (int i = 0; i < ps.Length; i++) cs[i] = FromType(ps[i].ParameterType);
			return cs;
		}

		public java.lang.reflect.Method getMethod(string name, Class[] parameterTypes)
		{
			// These flags leave out public static members inherited from base types, because .NET
			// needs FlattenHierarchy for them. Java's getMethod, getMethods, getField and
			// getFields also find inherited static members.
			MethodInfo m = type.GetMethod(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static, null, types(parameterTypes), null);
			if (m == null) throw new NoSuchMethodException(name);
			return new java.lang.reflect.Method(m);
		}

		public java.lang.reflect.Method[] getMethods()
		{
			MethodInfo[] ms = type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
			java.lang.reflect.Method[] r = new java.lang.reflect.Method[ms.Length];
			for (int i = 0; i < ms.Length; i++) r[i] = new java.lang.reflect.Method(ms[i]);
			return r;
		}

		public java.lang.reflect.Field getField(string name)
		{
			FieldInfo f = type.GetField(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
			if (f == null) throw new NoSuchFieldException(name);
			return new java.lang.reflect.Field(f);
		}

		public java.lang.reflect.Field[] getFields()
		{
			FieldInfo[] fs = type.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
			java.lang.reflect.Field[] r = new java.lang.reflect.Field[fs.Length];
			for (int i = 0; i < fs.Length; i++) r[i] = new java.lang.reflect.Field(fs[i]);
			return r;
		}

		public java.lang.reflect.Constructor[] getConstructors()
		{
			ConstructorInfo[] cs = type.GetConstructors(BindingFlags.Public | BindingFlags.Instance);
			java.lang.reflect.Constructor[] r = new java.lang.reflect.Constructor[cs.Length];
			for (int i = 0; i < cs.Length; i++) r[i] = new java.lang.reflect.Constructor(cs[i]);
			return r;
		}

		/// <summary>The interfaces this type itself declares, not those it inherits from its superclass.</summary>
		public Class[] getInterfaces()
		{
			global::System.Collections.Generic.List<Class> r = new global::System.Collections.Generic.List<Class>();
			// This can differ from Java, which returns exactly the interfaces in the class's own
			// declaration. Here GetInterfaces also lists interfaces that the declared ones extend,
			// and the filter drops any interface the class redeclares that its base already
			// implements.
			Type[] inherited = type.BaseType == null ? Type.EmptyTypes : type.BaseType.GetInterfaces();
			foreach (Type i in type.GetInterfaces())
				if (global::System.Array.IndexOf(inherited, i) < 0) r.Add(FromType(i));
			return r.ToArray();
		}

		public Class getSuperclass()
		{
			if (type.IsInterface || type.IsPrimitive || type == typeof(object)) return null;
			// For an array type this returns the class of System.Array, whereas Java returns
			// Object's class.
			return FromType(type.BaseType);
		}

		public Class getComponentType() { return type.IsArray ? FromType(type.GetElementType()) : null; }

		public bool isArray() { return type.IsArray; }

		public bool isPrimitive() { return type.IsPrimitive || type == typeof(void); }

		public bool isInterface() { return type.IsInterface; }

		public bool isInstance(object o) { return o != null && type.IsInstanceOfType(o); }

		/// <summary>
		/// A null c throws NullReferenceException here, but Java throws NullPointerException.
		/// </summary>
		public bool isAssignableFrom(Class c) { return type.IsAssignableFrom(c.type); }

		/// <summary>A resource named relative to this class's package (or absolute with a leading '/'),
		/// looked up as a file under the directory of the class's assembly; null when absent.</summary>
		public java.net.URL getResource(string name)
		{
			string rel;
			if (name.StartsWith("/")) rel = name.Substring(1);
			else
			{
				string n = getName();
				int dot = n.LastIndexOf('.');
				rel = dot < 0 ? name : n.Substring(0, dot).Replace('.', '/') + "/" + name;
			}
			string dir = global::System.IO.Path.GetDirectoryName(type.Assembly.Location);
			string path = global::System.IO.Path.Combine(dir, rel.Replace('/', global::System.IO.Path.DirectorySeparatorChar));
			if (!global::System.IO.File.Exists(path)) return null;
			return new java.net.URL("file:" + path);
		}

		public override string ToString()
		{
			if (isPrimitive()) return getName();
			return (type.IsInterface ? "interface " : "class ") + getName();
		}
	}
}
