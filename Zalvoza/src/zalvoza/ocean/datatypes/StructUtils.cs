using java.lang;
using java.lang.reflect;
using zalvoza.ocean.common;

namespace zalvoza.ocean.datatypes {
/// <summary>
/// Internal structure utilities.
/// </summary>
public class StructUtils {

	/// <summary>
	/// Reflective field access for the public fields of structs; a failure is an Err.
	/// </summary>
	public static object safeGet(object o, Field f) {
		try {
			return f.get(o);
		} catch (IllegalAccessException e) {
			throw Err.err(e);
		}
	}

	public static void safeSet(object o, Field f, object v) {
		try {
			f.set(o, v);
		} catch (IllegalAccessException e) {
			throw Err.err(e);
		}
	}

	public static Field safeGetField(Class cls, string name) {
		try {
			return cls.getField(name);
		} catch (NoSuchFieldException e) {
			throw Err.err(e);
		}
	}
}
}
