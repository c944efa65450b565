/*
 * Models a three-state option (none, true or false) as one of three shared instances told apart by
 * an integer variant. The constructor is private and only the three constants use it, so the
 * create methods always return the same objects, and variants 0 to 2 are the only ones that occur.
 */
using System;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace elmevio.ui.framework.types {
public class BoolOption : ImmObject {
	//Schema Type:  BoolOption
	private const int TYPE_HASH = 764294175;

	private static readonly BoolOption CONST_NONE = new BoolOption(0);
	private static readonly BoolOption CONST_TRUE = new BoolOption(1);
	private static readonly BoolOption CONST_FALSE = new BoolOption(2);

	private readonly int variant;
	// variant number

	private BoolOption(int variant) {
		this.variant = variant;
	}

	public static BoolOption createNone() {
		BoolOption result = CONST_NONE;
		return result;
	}

	public static BoolOption createTrue() {
		BoolOption result = CONST_TRUE;
		return result;
	}

	public static BoolOption createFalse() {
		BoolOption result = CONST_FALSE;
		return result;
	}

	/// <summary>
	/// Checks only that the variant is one of the three known values and throws Err.errM otherwise;
	/// every branch for a known variant is empty.
	/// </summary>
	public virtual void match() {
		if (isNone()) {
		}		else if (isTrue()) {
		}		else if (isFalse()) {
		}		else {
			throw Err.errM(this);
		}
	}

	public virtual bool isNone() {
		bool result = (variant == 0);
		return result;
	}

	public virtual bool isTrue() {
		bool result = (variant == 1);
		return result;
	}

	public virtual bool isFalse() {
		bool result = (variant == 2);
		return result;
	}

	public override String ToString() {
		String result;
		if (isNone()) {
			result = "none";
		}
		else if (isTrue()) {
			result = "true";
		}
		else if (isFalse()) {
			result = "false";
		}
		else throw SchemaException.err();
		return result;
	}

	public virtual bool eq(BoolOption obj) {
		bool result;
		if (obj == null) {
			result = false;
		}
		else {
			result = (variant == obj.variant);
		}
		return result;
	}

	public override bool Equals(Object obj) {
		bool result = (obj is BoolOption && eq((BoolOption) obj));
		return result;
	}

	public override int GetHashCode() {
		// Addition binds tighter than XOR, so this is (1601 + variant * (variant - 79)) ^
		// TYPE_HASH. For true, variant 1 gives 1601 - 78 = 1523 before the XOR, and false gives
		// 1601 - 154 = 1447.
		int result = 1601 + (variant * (variant - 79)) ^ TYPE_HASH;
		return result;
	}

}
}
