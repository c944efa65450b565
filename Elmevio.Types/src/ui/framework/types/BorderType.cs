/*
 * Represents a border style as a tagged variant. Six plain kinds are held as shared constants with
 * variants 0 to 5. A titled divider, variant 6, carries a String title and is created anew on
 * every createTitledDivider call. The is methods test the variant number, asTitledDivider unwraps
 * the title, and eq, ToString and GetHashCode combine the variant with the carried value. The hash
 * is cached per instance, so each shared constant computes its hash once.
 */
using System;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace elmevio.ui.framework.types {
public class BorderType : ImmObject {
	//Schema Type:  BorderType
	private const int TYPE_HASH = -476553818;

	/// <summary>
	/// Cached hash; zero means it has not been computed yet.
	/// </summary>
	private int hash = 0;

	private static readonly BorderType CONST_SINGLE = new BorderType(0);
	private static readonly BorderType CONST_LOWEREDETCHED = new BorderType(1);
	private static readonly BorderType CONST_RAISEDETCHED = new BorderType(2);
	private static readonly BorderType CONST_LOWEREDBEVEL = new BorderType(3);
	private static readonly BorderType CONST_RAISEDBEVEL = new BorderType(4);
	private static readonly BorderType CONST_DIVIDER = new BorderType(5);

	private readonly int variant;
	// variant number
	private readonly Object value;
	// value; may be null

	private BorderType(int variant) {
		this.variant = variant;
		value = null;
	}

	/// <summary>
	/// Used only for the variant that carries a payload; a null title passed to createTitledDivider
	/// is rejected by this check.
	/// </summary>
	private BorderType(int variant, Object value) {
		SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}

	public static BorderType createSingle() {
		BorderType result = CONST_SINGLE;
		return result;
	}

	public static BorderType createLoweredEtched() {
		BorderType result = CONST_LOWEREDETCHED;
		return result;
	}

	public static BorderType createRaisedEtched() {
		BorderType result = CONST_RAISEDETCHED;
		return result;
	}

	public static BorderType createLoweredBevel() {
		BorderType result = CONST_LOWEREDBEVEL;
		return result;
	}

	public static BorderType createRaisedBevel() {
		BorderType result = CONST_RAISEDBEVEL;
		return result;
	}

	public static BorderType createDivider() {
		BorderType result = CONST_DIVIDER;
		return result;
	}

	public static BorderType createTitledDivider(String value) {
		BorderType result = new BorderType(6, value);
		return result;
	}

	public virtual bool isSingle() {
		bool result = (variant == 0);
		return result;
	}

	public virtual bool isLoweredEtched() {
		bool result = (variant == 1);
		return result;
	}

	public virtual bool isRaisedEtched() {
		bool result = (variant == 2);
		return result;
	}

	public virtual bool isLoweredBevel() {
		bool result = (variant == 3);
		return result;
	}

	public virtual bool isRaisedBevel() {
		bool result = (variant == 4);
		return result;
	}

	public virtual bool isDivider() {
		bool result = (variant == 5);
		return result;
	}

	public virtual bool isTitledDivider() {
		bool result = (variant == 6);
		return result;
	}

	/// <summary>
	/// Requires the titled divider variant. The cast holds because createTitledDivider is the only
	/// place that stores a value, and it passes a String.
	/// </summary>
	public virtual String asTitledDivider() {
		SchemaException.ensure(isTitledDivider());
		String result = (String)value;
		return result;
	}

	public virtual void match() {
		if (isSingle()) {
		}		else if (isLoweredEtched()) {
		}		else if (isRaisedEtched()) {
		}		else if (isLoweredBevel()) {
		}		else if (isRaisedBevel()) {
		}		else if (isDivider()) {
		}		else if (isTitledDivider()) {
		}		else {
			throw Err.errM(this);
		}
	}

	public virtual void matchUnpack() {
		if (isSingle()) {
		}		else if (isLoweredEtched()) {
		}		else if (isRaisedEtched()) {
		}		else if (isLoweredBevel()) {
		}		else if (isRaisedBevel()) {
		}		else if (isDivider()) {
		}		else if (isTitledDivider()) {
			// The payload is read through asTitledDivider so its variant check also runs when
			// unpacking.
			asTitledDivider();
		}		else {
			throw Err.errM(this);
		}
	}

	public override String ToString() {
		String result;
		if (isSingle()) {
			result = "single";
		}
		else if (isLoweredEtched()) {
			result = "loweredEtched";
		}
		else if (isRaisedEtched()) {
			result = "raisedEtched";
		}
		else if (isLoweredBevel()) {
			result = "loweredBevel";
		}
		else if (isRaisedBevel()) {
			result = "raisedBevel";
		}
		else if (isDivider()) {
			result = "divider";
		}
		else if (isTitledDivider()) {
			// Example: a divider titled Options prints as titledDivider(Options).
			result = "titledDivider(" + asTitledDivider() + ")";
		}
		else throw SchemaException.err();
		return result;
	}

	public virtual bool eq(BorderType obj) {
		bool result;
		if (obj == null) {
			result = false;
		}
		else if (this==obj) {
			result=true;
		}
		else {
			// Variants must match, and for titled dividers the titles must also be equal by value.
			// Plain kinds have null values on both sides, so the variant alone decides.
			result = (variant == obj.variant && ((value == null) ? obj.value == null : obj.value != null && value.Equals(obj.value)));
		}
		return result;
	}

	public override bool Equals(Object obj) {
		bool result = (obj is BorderType && eq((BorderType) obj));
		return result;
	}

	public override int GetHashCode() {
		int r;
		if (hash == 0) {
			// Example: divider, variant 5, gives 1601 + 5 * -74 = 1231 before the XOR with
			// TYPE_HASH. A titled divider, variant 6, starts at 1163 and is XORed with the title's
			// string hash instead.
			r = 1601 + (variant * (variant - 79));
			if (value != null) {
				r ^= ((value is String) ? com.ms.vjsharp.lang.StringImpl.hashCode((String)value) : value.GetHashCode());
			} else r ^= TYPE_HASH;

			// A zero result is replaced by TYPE_HASH so the cache does not look empty on the next
			// call.
			hash = r == 0 ? TYPE_HASH : r;
		}
		return hash;
	}

}
}
