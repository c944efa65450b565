// Stand-in for the Visual J# runtime (vjslib): java.lang.reflect.Constructor, written from the project's callers.
using ConstructorInfo = global::System.Reflection.ConstructorInfo;

namespace java.lang.reflect
{
	public sealed class Constructor
	{
		private readonly ConstructorInfo ctor;

		internal Constructor(ConstructorInfo ctor) { this.ctor = ctor; }

		public Class[] getParameterTypes() { return Class.classesOf(ctor.GetParameters()); }

		public int getModifiers() { return Modifier.of(ctor); }

		public object newInstance(object[] initargs)
		{
			if (ctor.DeclaringType.IsAbstract) throw new InstantiationException(ctor.DeclaringType.FullName);
			// Invoke also runs private and protected constructors; Java throws
			// IllegalAccessException for one the caller cannot reach.
			try { return ctor.Invoke(initargs); }
			catch (global::System.Reflection.TargetInvocationException e) { throw new InvocationTargetException(e.InnerException); }
			catch (global::System.ArgumentException e) { throw new IllegalArgumentException(e.Message); }
			catch (global::System.Reflection.TargetParameterCountException e) { throw new IllegalArgumentException(e.Message); }
		}
	}
}
