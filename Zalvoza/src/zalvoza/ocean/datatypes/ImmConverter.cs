using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.lang;
using java.util;
using zalvoza.ocean.common;

namespace zalvoza.ocean.datatypes
{
/* This is a convenience object intended to be used by implementors of ImmConv */
public class ImmConverter
{
	/// <summary>
	/// The cache is kept per converter instance; ImmObj shares one static instance.
	/// </summary>
	[JavaFlags(0)]
	public HashMap methodCache;

	public ImmConverter()
	{
        methodCache = new HashMap();
	}

	/// <summary>
	/// Builds an instance of cls through its static fromImm(ImmObj), as UndoDoc has.
	/// </summary>
	public virtual object fromImm(Class cls, ImmObj obj)
	{
		java.lang.reflect.Method m;
		lock (methodCache)
		{
			m = (java.lang.reflect.Method)methodCache.get(cls);
			if (m == null)
			{
				try
				{
					m = cls.getMethod("fromImm", new Class[] { Class.FromType(typeof(ImmObj)) });
				}
				catch (NoSuchMethodException e)
				{
					throw Err.err(e);
				}
				methodCache.put(cls, m);
			}
		}
		try
		{
			return m.invoke(null, new object[] { obj });
		}
		catch (IllegalAccessException e)
		{
			throw Err.err(e);
		}
		catch (java.lang.reflect.InvocationTargetException e)
		{
			throw Err.err(e);
		}
	}
}
}
