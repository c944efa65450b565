/*
 * Names one of two kinds, auto or value, as an immutable enum-like type with no payload. Both
 * factories return shared constants, so every ValueKind is one of those two instances. Equality
 * compares only the variant number.
 */
using System;
namespace elmevio.ui.appLogic.mgrs.types {
public class ValueKind : schema.runtime.datatypes.ImmObject {
    private const int TYPE_HASH = -765976411;
    private static readonly elmevio.ui.appLogic.mgrs.types.ValueKind CONST_AUTO = new elmevio.ui.appLogic.mgrs.types.ValueKind((int) (0));
    private static readonly elmevio.ui.appLogic.mgrs.types.ValueKind CONST_VALUE = new elmevio.ui.appLogic.mgrs.types.ValueKind((int) (1));
    // Variants
    private readonly int variant;  // 0 = auto, 1 = value
    private ValueKind(int variant) {
        this.variant = variant;
    }
    public static elmevio.ui.appLogic.mgrs.types.ValueKind createAuto() {
        return CONST_AUTO;
    }
    public static elmevio.ui.appLogic.mgrs.types.ValueKind createValue() {
        return CONST_VALUE;
    }
    public virtual void match() {
        if (isAuto()) {
            return;
        }
        if (isValue()) {
            return;
        }
        // Reached only by a variant other than 0 or 1, and only the two constants are ever built.
        throw ocean.common.Err.errM(this);
    }
    public virtual bool isAuto() {
        return variant == 0;
    }
    public virtual bool isValue() {
        return variant == 1;
    }
    public override System.String ToString() {
        if (isAuto()) {
            return "auto";
        }
        if (isValue()) {
            return "value";
        }
        throw schema.runtime.err.SchemaException.err();
    }
    public virtual bool eq(ValueKind obj) {
        if (obj == null) {
            return false;
        }
        return (variant == obj.variant);
    }
    public override bool Equals(Object obj) {
        return obj is ValueKind && eq((ValueKind)obj);
    }
    public override int GetHashCode() {
        // Computed on each call with no cache. Auto gives 1601 ^ TYPE_HASH, and value gives (1 *
        // (1 - 79) + 1601) = 1523 ^ TYPE_HASH.
        int temp = ((variant * (variant - 79)) + 1601) ^ TYPE_HASH;
        return temp;
    }
    /// <summary>
    /// Public shallow copy of a payload-free instance. The copy still compares equal to the
    /// constant it came from.
    /// </summary>
    public new virtual Object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
}
