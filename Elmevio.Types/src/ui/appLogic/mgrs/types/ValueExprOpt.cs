/*
 * Holds either a query ValueExpr or an error message string, as an immutable result with two
 * variants. createValueExpr and createError each build a new instance and both reject null, so
 * every instance carries a payload. Callers test isValueExpr or isError and then read the matching
 * accessor, which fails on the other variant. Equality and the cached hash both work from the
 * variant plus the payload's own Equals and hash.
 */
using System;
namespace elmevio.ui.appLogic.mgrs.types {
using ValueExpr = elmevio.odl.intf.types.query.ValueExpr;
public class ValueExprOpt : schema.runtime.datatypes.ImmObject {
    private const int TYPE_HASH = -475970067;
    // Cached hash code
    private int hash = (0);
    // Variants
    private readonly int variant;  // 0 = valueExpr, 1 = error
    // Data accessible by variant:
    //   valueExpr: ValueExpr
    //   error:     string
    private readonly Object value;
    /// <summary>
    /// One constructor serves both variants, and no shared instance exists.
    /// </summary>
    private ValueExprOpt(int variant, Object value) {
        schema.runtime.err.SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }
    public static elmevio.ui.appLogic.mgrs.types.ValueExprOpt createValueExpr(ValueExpr value) {
        return new ValueExprOpt(0, (Object)value);
    }
    public static elmevio.ui.appLogic.mgrs.types.ValueExprOpt createError(System.String value) {
        return new ValueExprOpt(1, value);
    }
    public virtual bool isValueExpr() {
        return variant == 0;
    }
    public virtual ValueExpr asValueExpr() {
        schema.runtime.err.SchemaException.ensure(isValueExpr());
        return (ValueExpr)value;
    }
    public virtual bool isError() {
        return variant == 1;
    }
    public virtual System.String asError() {
        schema.runtime.err.SchemaException.ensure(isError());
        return (System.String)value;
    }
    public virtual void match() {
        if (isValueExpr()) {
            return;
        }
        if (isError()) {
            return;
        }
        // Reached only by a variant other than 0 or 1, and the two factories never make one.
        throw ocean.common.Err.errM(this);
    }
    /// <summary>
    /// Runs the accessor for the current variant and discards the result. Each accessor's check
    /// matches its branch, so this behaves like match.
    /// </summary>
    public virtual void matchUnpack() {
        if (isValueExpr()) {
            asValueExpr();
            return;
        }
        if (isError()) {
            asError();
            return;
        }
        throw ocean.common.Err.errM(this);
    }
    public override System.String ToString() {
        if (isValueExpr()) {
            return "valueExpr(" + asValueExpr() + ")";
        }
        if (isError()) {
            return "error(" + asError() + ")";
        }
        throw schema.runtime.err.SchemaException.err();
    }
    public virtual bool eq(ValueExprOpt obj) {
        if (obj == null) {
            return false;
        }
        if ((Object)this == obj) {
            return true;
        }
        // Two errors are equal when their message strings are equal. An error never equals a
        // valueExpr, even when the payloads compare equal.
        if (variant == obj.variant && (value == null ? obj.value == null : value.Equals(obj.value))) {
            return true;
        }
        return false;
    }
    public override bool Equals(Object obj) {
        return obj is ValueExprOpt && eq((ValueExprOpt)obj);
    }
    public override int GetHashCode() {
        if (hash == 0) {
            int temp = (variant * (variant - 79)) + 1601;
            if (value != null) {
                Object o_ = value;
                // A string payload, which means an error message, is hashed with
                // StringImpl.hashCode rather than String.GetHashCode. Other payloads use their own
                // GetHashCode. An error starts from 1 * (1 - 79) + 1601 = 1523.
                temp ^= (!(o_ is String) ? o_.GetHashCode() : com.ms.vjsharp.lang.StringImpl.hashCode((System.String)o_));
            } else {
                temp ^= TYPE_HASH;
            }
            // A zero result is replaced by TYPE_HASH, because zero in the cache means the hash is
            // not computed yet.
            this.hash = temp != 0 ? temp : TYPE_HASH;
        }
        return this.hash;
    }
    /// <summary>
    /// Public shallow copy. It shares the payload and keeps any cached hash.
    /// </summary>
    public new virtual Object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
}
