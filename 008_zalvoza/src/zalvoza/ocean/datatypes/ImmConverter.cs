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
}
}
