using System;
using System.Runtime.CompilerServices;
using java.util;

namespace zalvoza.ocean.datatypes {

/// <summary>
/// A cache is used because a class's struct type information is,
/// in the general case, expensive to retrieve.
/// </summary>
public class StructTypeCache {     

	/// <summary>
	/// Keyed by Class; entries are never evicted.
	/// </summary>
	private HashMap map;

	/// <summary>
	/// Return the struct type information for the given class.
	/// Cache the results for future use.
	/// </summary>
	/// <param name="cls"> class to retrieve struct type information for </param>
	[MethodImpl(MethodImplOptions.Synchronized)]
	public StructType get(java.lang.Class cls) {

		Object ret = map.get(cls);
		if (ret != null) {
			return (StructType)ret;
		}
		else {
			// Always built with default names, as the cache passes null for a_names.
			StructType type = new StructType(cls, null);
			map.put(cls, type);
			return type;
		}
	}

	public StructTypeCache() {
		map = new HashMap();
	}
}
}
