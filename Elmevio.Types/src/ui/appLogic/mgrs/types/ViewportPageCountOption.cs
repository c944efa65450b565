/*
 * Wraps an optional ViewportPageCount: either none or a page-count record. createNone returns one
 * shared instance, and createViewportPageCount wraps a non-null record. mkViewportPageCount first
 * builds the record from three ints, then wraps it. Callers check isNone or isViewportPageCount
 * before calling asViewportPageCount, which fails on none. Here none is variant 0, the reverse of
 * the numbering in ValueArrayOption.
 */
using System;
namespace elmevio.ui.appLogic.mgrs.types {
public class ViewportPageCountOption : schema.runtime.datatypes.ImmObject {
    private const int TYPE_HASH = -1908057425;
    // Cached hash code
    private int hash = (0);
    // Singleton instances of each variant
    private static readonly elmevio.ui.appLogic.mgrs.types.ViewportPageCountOption CONST_NONE = new elmevio.ui.appLogic.mgrs.types.ViewportPageCountOption((int) (0));
    // Variants
    private readonly int variant;  // 0 = none, 1 = viewportPageCount
    // Data accessible by variant:
    //   none:              n/a
    //   viewportPageCount: ViewportPageCount
    private readonly Object value;
    /// <summary>
    /// Used only for the shared none instance, whose value is null.
    /// </summary>
    private ViewportPageCountOption(int variant) {
        this.variant = variant;
        this.value = null;
    }
    private ViewportPageCountOption(int variant, Object value) {
        // Rejects null, so createViewportPageCount(null) fails here and cannot produce a second
        // kind of none.
        schema.runtime.err.SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }
    public static elmevio.ui.appLogic.mgrs.types.ViewportPageCountOption createNone() {
        return CONST_NONE;
    }
    public static elmevio.ui.appLogic.mgrs.types.ViewportPageCountOption createViewportPageCount(elmevio.ui.appLogic.mgrs.types.ViewportPageCount value) {
        return new ViewportPageCountOption(1, (Object)value);
    }
    /// <summary>
    /// A shortcut for ViewportPageCount.create followed by wrapping. It adds no checks on the three
    /// numbers.
    /// </summary>
    public static elmevio.ui.appLogic.mgrs.types.ViewportPageCountOption mkViewportPageCount(int firstPageNo, int pagesCount, int currentPage) {
        return createViewportPageCount(elmevio.ui.appLogic.mgrs.types.ViewportPageCount.create(firstPageNo, pagesCount, currentPage));
    }
    public virtual bool isNone() {
        return variant == 0;
    }
    public virtual bool isViewportPageCount() {
        return variant == 1;
    }
    public virtual elmevio.ui.appLogic.mgrs.types.ViewportPageCount asViewportPageCount() {
        schema.runtime.err.SchemaException.ensure(isViewportPageCount());
        return (ViewportPageCount)value;
    }
    public virtual void match() {
        if (isNone()) {
            return;
        }
        if (isViewportPageCount()) {
            return;
        }
        // Reached only by a variant other than 0 or 1, and the factories produce only those two.
        throw ocean.common.Err.errM(this);
    }
    /// <summary>
    /// For the record variant it runs asViewportPageCount, whose check always passes on that
    /// branch.
    /// </summary>
    public virtual void matchUnpack() {
        if (isNone()) {
            return;
        }
        if (isViewportPageCount()) {
            asViewportPageCount();
            return;
        }
        throw ocean.common.Err.errM(this);
    }
    public override System.String ToString() {
        if (isNone()) {
            return "none";
        }
        if (isViewportPageCount()) {
            return "viewportPageCount(" + asViewportPageCount() + ")";
        }
        throw schema.runtime.err.SchemaException.err();
    }
    public virtual bool eq(elmevio.ui.appLogic.mgrs.types.ViewportPageCountOption obj) {
        if (obj == null) {
            return false;
        }
        if ((Object)this == obj) {
            return true;
        }
        // Two wrapped records compare with ViewportPageCount.Equals, which checks all three
        // fields.
        if (variant == obj.variant && (value == null ? obj.value == null : value.Equals(obj.value))) {
            return true;
        }
        return false;
    }
    public override bool Equals(Object obj) {
        return obj is elmevio.ui.appLogic.mgrs.types.ViewportPageCountOption && eq((ViewportPageCountOption)obj);
    }
    public override int GetHashCode() {
        if (hash == 0) {
            // None gives 0 * (0 - 79) + 1601 = 1601, which is XORed with TYPE_HASH because there
            // is no value. A record gives 1 * (1 - 79) + 1601 = 1523, which is XORed with the
            // record's own hash.
            int temp = (variant * (variant - 79)) + 1601;
            if (value != null) {
                Object o_ = value;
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
    /// Public shallow copy. The copy shares the wrapped record and keeps any cached hash.
    /// </summary>
    public new virtual Object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
}
