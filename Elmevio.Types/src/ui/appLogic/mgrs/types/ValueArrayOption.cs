/*
 * Holds either a ValueArray or nothing, as an immutable value with two variants. createValue wraps
 * a non-null array in a new instance, and createNone always returns one shared instance. Callers
 * test isValue or isNone before calling asValue, which fails on the none variant. Equality
 * compares the variant and then the wrapped array's own Equals. The hash is computed on first use
 * and then kept in the instance.
 */
using System;
namespace elmevio.ui.appLogic.mgrs.types {
public class ValueArrayOption : schema.runtime.datatypes.ImmObject {
    /// <summary>
    /// Mixed into the hash when there is no wrapped value, and stored in place of a computed hash
    /// of zero.
    /// </summary>
    private const int TYPE_HASH = -1354778083;
    // Cached hash code
    private int hash = (0);
    // Singleton instances of each variant
    private static readonly elmevio.ui.appLogic.mgrs.types.ValueArrayOption CONST_NONE = new elmevio.ui.appLogic.mgrs.types.ValueArrayOption((int) (1));
    // Variants
    private readonly int variant;  // 0 = value, 1 = none
    // Data accessible by variant:
    //   value: ValueArray
    //   none:  n/a
    private readonly Object value;
    /// <summary>
    /// Used only for the shared none instance, so its value stays null.
    /// </summary>
    private ValueArrayOption(int variant) {
        this.variant = variant;
        this.value = null;
    }
    private ValueArrayOption(int variant, Object value) {
        // ensure rejects a null payload, so the value variant always carries an array.
        schema.runtime.err.SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }
    public static elmevio.ui.appLogic.mgrs.types.ValueArrayOption createValue(elmevio.ui.appLogic.mgrs.types.ValueArray value) {
        return new ValueArrayOption(0, (Object)value);
    }
    public static elmevio.ui.appLogic.mgrs.types.ValueArrayOption createNone() {
        return CONST_NONE;
    }
    public virtual bool isValue() {
        return variant == 0;
    }
    public virtual elmevio.ui.appLogic.mgrs.types.ValueArray asValue() {
        // Fails on the none variant instead of returning null.
        schema.runtime.err.SchemaException.ensure(isValue());
        return (elmevio.ui.appLogic.mgrs.types.ValueArray)value;
    }
    public virtual bool isNone() {
        return variant == 1;
    }
    public virtual void match() {
        if (isValue()) {
            return;
        }
        if (isNone()) {
            return;
        }
        // Reached only by a variant other than 0 or 1, and the two factories never make one.
        throw ocean.common.Err.errM(this);
    }
    public virtual void matchUnpack() {
        if (isValue()) {
            asValue();
            return;
        }
        if (isNone()) {
            return;
        }
        throw ocean.common.Err.errM(this);
    }
    public override System.String ToString() {
        if (isValue()) {
            return "value(" + (System.Object)asValue() + ")";
        }
        if (isNone()) {
            return "none";
        }
        throw schema.runtime.err.SchemaException.err();
    }
    public virtual bool eq(elmevio.ui.appLogic.mgrs.types.ValueArrayOption obj) {
        if (obj == null) {
            return false;
        }
        if ((Object)this == obj) {
            return true;
        }
        // Two none instances are both variant 1 with a null value, so they compare equal. Two
        // value instances are equal when their arrays' Equals says so.
        if (variant == obj.variant && (value == null ? obj.value == null : value.Equals(obj.value))) {
            return true;
        }
        return false;
    }
    public override bool Equals(Object obj) {
        return obj is ValueArrayOption && eq((ValueArrayOption)obj);
    }
    public override int GetHashCode() {
        // Zero in the cache means the hash is not computed yet. For none, variant 1 gives temp = 1
        // * (1 - 79) + 1601 = 1523, which is then XORed with TYPE_HASH. A value instance starts at
        // 0 * (0 - 79) + 1601 = 1601 and XORs in the array's hash.
        if (hash == 0) {
            int temp = (variant * (variant - 79)) + 1601;
            if (value != null) {
                Object o_ = value;
                temp ^= (!(o_ is String) ? o_.GetHashCode() : com.ms.vjsharp.lang.StringImpl.hashCode((System.String)o_));
            } else {
                temp ^= TYPE_HASH;
            }
            // A result of zero is replaced by TYPE_HASH, so the cache is not read as empty and
            // recomputed on every call.
            this.hash = temp != 0 ? temp : TYPE_HASH;
        }
        return this.hash;
    }
    /// <summary>
    /// Hides the protected Object.MemberwiseClone with a public method. The shallow copy it returns
    /// shares the payload and keeps any cached hash.
    /// </summary>
    public new virtual Object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
}
