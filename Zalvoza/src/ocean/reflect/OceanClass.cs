/*
 * Wraps a Java class for lookups by name and hands its public methods out as OceanMethod wrappers.
 * Instances come only from the two factories, either around a known class or by loading one by
 * name. Name and method lookups run under the instance's lock. Each wrapper calls its method
 * reflectively and turns a failed call into an Err exception.
 */
using System;
using ocean.common;

namespace ocean.reflect
{
	public class OceanClass
	{
		private readonly java.lang.Class cls;
		private readonly Monitor @lock = new Monitor();
		private readonly java.util.HashMap methodCache = new java.util.HashMap();


		private OceanClass( java.lang.Class cls )
		{
			this.cls = cls;
		}


		public static OceanClass createFromClass( java.lang.Class cls )
		{
			return new OceanClass( cls );
		}


		/// <summary>
		/// Null when no class has that name.
		/// </summary>
		public static OceanClass tryCreate( string className )
		{
			try {
				// Class.forName loads and initializes the named class; an unknown name ends in the
				// catch below.
				return new OceanClass( java.lang.Class.forName( className ) );
			} catch (java.lang.ClassNotFoundException) {
				return null;
			}
		}


		public virtual string getName()
		{
			lock (@lock) {
				return cls.getName();
			}
		}


		public virtual OceanMethod[] getMethods()
		{
			lock (@lock) {
				// getMethods returns the public methods, inherited ones included; new wrappers are
				// built on every call.
				java.lang.reflect.Method[] methods = cls.getMethods();
				int i = methods.Length;
				OceanMethod[] ocean_methods = new OceanMethod[i];
				for (int n = 0; n < methods.Length; n++) {
					ocean_methods[n] = new OceanClass.MyMethod( this, methods[n] );
				}
				return ocean_methods;
			}
		}


		/// <summary>
		/// Finds a public method by name only, without looking at parameters.
		/// </summary>
		public virtual OceanMethod getMethod( string name )
		{
			lock (@lock) {
				java.lang.reflect.Method method = (java.lang.reflect.Method)methodCache.get(name);
				if (method == null) {
					java.lang.reflect.Method[] methods = cls.getMethods();
					// The loop stops at the first name match, so with overloads the one returned
					// depends on the order getMethods gives.
					for (int n = 0; (method == null) && (n < methods.Length); n++) {
						if (methods[n].getName().Equals(name)) {
							method = methods[n];
						}
					}
				}
				Err.errN(method);
				return new OceanClass.MyMethod( this, method );
			}
		}


		/// <summary>
		/// Wraps any method given, without checking that it belongs to this class.
		/// </summary>
		public virtual OceanMethod getJMethod( java.lang.reflect.Method method )
		{
			return new OceanClass.MyMethod( this, method );
		}


		public virtual java.lang.Class getJClass()
		{
			return cls;
		}


		//~ Inner Classes

		private class MyMethod : OceanMethod
		{
			private readonly java.lang.reflect.Method method;
			private OceanClass owner;
			public MyMethod(OceanClass owner, java.lang.reflect.Method method)
			{
				this.owner = owner;
				this.method = method;
			}

			public virtual string getName()
			{
				return this.method.getName();
			}

			/// <summary>
			/// A failure of the call itself, or an exception thrown by the method, ends in Err.
			/// </summary>
			public virtual void invoke(object o, object[] args)
			{
				try {
					// The target is o, which Java ignores for static methods, and the method's
					// return value is discarded.
					this.method.invoke(o, args);
				} catch (java.lang.IllegalAccessException e) {
					throw Err.err(e);
				} catch (java.lang.reflect.InvocationTargetException e) {
					throw Err.err(e);
				}
			}
		}
	}
}
