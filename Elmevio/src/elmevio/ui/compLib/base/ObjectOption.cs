/*
 * Holds an optional object tagged by an integer variant: 0 for a value, 1 for none. createValue
 * doesn't check its argument, so a null value is caught only when asValue is called.
 */
using ocean.common;

namespace elmevio.ui.compLib.@base {

public class ObjectOption {

	// ------ constructors ------
	private ObjectOption(int variant, object valueOrNull) {
		this.variant = variant; this.valueOrNull = valueOrNull;
	}

	public static ObjectOption createValue(object value) {
		ObjectOption oo = new ObjectOption(0, value);
		return oo;
	}

	public static ObjectOption createNone() {
		ObjectOption oo = new ObjectOption(1, null);
		return oo;
	}

	// ------ methods -------
	private int variant;
	private object valueOrNull;

	public virtual bool isValue() { bool r = variant == 0;  return r; }
	public virtual bool isNone() { bool r = variant == 1;  return r; }
	public virtual object asValue() { object v = valueOrNull; Err.errN(v);  return v; }

	public virtual void match()  { 
		if(isValue()) {
		} else if(isNone()) {
		} else {
			// Reached only if the variant is neither 0 nor 1. The two known branches do nothing.
			throw Err.errM(this);
		}
	}
}
}
