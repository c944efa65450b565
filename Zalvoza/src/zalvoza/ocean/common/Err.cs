/*
 * Forwards error raising and info logging to the Err class in the global ocean.common namespace,
 * and adds assertion helpers on top.
 */
using java.lang;

namespace zalvoza.ocean.common
{
	public class Err
	{
		/// <summary>
		/// Never returns normally. The Error return type lets callers write throw Err.err(...) so
		/// that the compiler treats the path as ended.
		/// </summary>
		public static Error err(string s)
		{
			throw global::ocean.common.Err.err(s);
		}
		
		public static Error err(Throwable e)
		{
			throw global::ocean.common.Err.err(e);
		}
		
		public static Error err(string s, Throwable e)
		{
			throw global::ocean.common.Err.err(s, e);
		}
		
		public static void errB(bool b)
		{
			// Throws when the condition is true, the reverse of ensure.
			if (b)
				err("errB");
		}
		
		public static void errN(object obj)
		{
			if (obj == null)
				err("errN");
		}
		
		public static void errN(object obj1, object obj2)
		{
			// The numbered messages show which argument was null.
			if (obj1 == null)
				err("errN1");
			if (obj2 == null)
				err("errN2");
		}
		
		public static void errN(object obj1, object obj2, object obj3)
		{
			if (obj1 == null)
				err("errN1");
			if (obj2 == null)
				err("errN2");
			if (obj3 == null)
				err("errN3");
		}
		
		public static void ensure(bool b)
		{
			if (!b)
				err("ensure");
		}
		
		public static Error err()
		{
			Error error = err("err");
			return error;
		}
		
		public static void info(string msg)
		{
			global::ocean.common.Err.info(msg);
		}
		
		public static void info(Throwable e)
		{
			Err.info(e, "info");
		}
		
		public static void info(Throwable e, string msg)
		{
			global::ocean.common.Err.info(e, msg);
		}

		public Err()
		{
		}
	}
}
