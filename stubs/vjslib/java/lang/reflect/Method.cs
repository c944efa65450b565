// Stand-in for the Visual J# runtime (vjslib): java.lang.reflect.Method, written from the project's callers.
using MethodInfo = global::System.Reflection.MethodInfo;

namespace java.lang.reflect
{
	public sealed class Method
	{
		private readonly MethodInfo method;

		internal Method(MethodInfo method) { this.method = method; }

		public string getName() { return method.Name; }

		public Class[] getParameterTypes() { return Class.classesOf(method.GetParameters()); }

		public Class getReturnType() { return Class.FromType(method.ReturnType); }

		public int getModifiers() { return Modifier.of(method); }

		/// <summary>Calls the method on obj (ignored when static); an exception it throws comes wrapped in InvocationTargetException.</summary>
		public object invoke(object obj, object[] args)
		{
			if (!method.IsStatic && obj == null) throw new NullPointerException();
			if (!method.IsStatic && !method.DeclaringType.IsInstanceOfType(obj)) throw new IllegalArgumentException("object is not an instance of declaring class");
			// Invoke also runs private methods, where Java's Method.invoke throws
			// IllegalAccessException.
			try { return method.Invoke(method.IsStatic ? null : obj, args); }
			catch (global::System.Reflection.TargetInvocationException e) { throw new InvocationTargetException(e.InnerException); }
			catch (global::System.ArgumentException e) { throw new IllegalArgumentException(e.Message); }
			catch (global::System.Reflection.TargetParameterCountException e) { throw new IllegalArgumentException(e.Message); }
			catch (global::System.MethodAccessException e) { throw new IllegalAccessException(e.Message); }
		}

		public override bool Equals(object o) { Method m = o as Method; return m != null && m.method.Equals(method); }
		public override int GetHashCode() { return method.GetHashCode(); }
		/// <summary>
		/// Gives .NET's form, e.g. "Void run()", not Java's "public void Foo.run()".
		/// </summary>
		public override string ToString() { return method.ToString(); }
	}
}
