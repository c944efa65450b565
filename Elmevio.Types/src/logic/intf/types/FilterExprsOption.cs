/*
 * Models an optional filter as an immutable value with two cases: variant 0 is the payload-free
 * none, held in one shared instance, and variant 1 wraps a FilterExpr. Callers test the case with
 * isNone or isFilter before calling asFilter, which rejects the wrong case. Equality compares the
 * variant number and then the payload through the payload's own Equals. GetHashCode mixes the same
 * two inputs and caches the result in the hash field, so equal options hash alike.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime;
using schema.runtime.err;
using ocean.common;
using java.lang;
using com.ms.vjsharp.cor;
using elmevio.logic.intf.types;


namespace elmevio.logic.intf.types {
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class FilterExprsOption : ImmObject {

    /// <summary>
    /// XORed into the hash when there is no payload, so the none case does not hash to the bare
    /// variant formula.
    /// </summary>
    private const int TYPE_HASH = 1879567483;

    /// <summary>
    /// Lazily filled hash cache; 0 means not yet computed, which is why GetHashCode never stores 0.
    /// </summary>
    private int hash = 0;


    /// <summary>
    /// The shared none instance that createNone returns, so none values from createNone are the
    /// same reference and eq succeeds at its identity check.
    /// </summary>
    private static readonly FilterExprsOption CONST_NONE = new FilterExprsOption(
                                                                      0);

    private readonly int variant;
    private readonly Object value;

    /// <summary>
    /// Payload-free constructor for the none case; value stays null, and eq and GetHashCode both
    /// handle that.
    /// </summary>
    FilterExprsOption(int variant) {
        this.variant = variant;
        this.value = null;
    }

    FilterExprsOption(int variant, Object value) {
        // Rejects a null payload through SchemaException.ensure, keeping null reserved for the
        // none case.
        SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }

    /** Creates a new <tt>FilterExprsOption</tt> instance as a(n) <tt>none</tt>. */
    public static FilterExprsOption createNone() {
        FilterExprsOption res = CONST_NONE;
        return res;
    }

    /** Creates a new <tt>FilterExprsOption</tt> instance as a(n) <tt>filter</tt>. */
    public static FilterExprsOption createFilter(FilterExpr value) {
        FilterExprsOption res = new FilterExprsOption(1, (Object)value);
        return res;
    }

    /** Convenience method for (createFilter(...)). */
    public static FilterExprsOption mkFilter(BasicFilterExprs basic,
                                      elmevio.odl.intf.types.query.ValueExprs extended) {
        // Builds the FilterExpr from its two parts first and then wraps it through createFilter,
        // so the same non-null check applies.
        FilterExprsOption res = createFilter(FilterExpr.create(basic,
                                                    extended));
        return res;
    }


    /** Tests if this object is the variant <tt>none</tt>. */
    public virtual bool isNone() {
        bool res = variant == 0;
        return res;
    }


    /** Tests if this object is the variant <tt>filter</tt>. */
    public virtual bool isFilter() {
        bool res = variant == 1;
        return res;
    }

    /** Returns the underlying <tt>FilterExpr</tt> instance. */
    public virtual FilterExpr asFilter() {
        // Guards the cast, so calling asFilter on the none case fails here instead of handing back
        // the null payload.
        SchemaException.ensure(isFilter());
        FilterExpr res = (FilterExpr)value;
        return res;
    }


    /**
     * Checks that this object is one of the variants <tt>none</tt> or
     * <tt>filter</tt>.
     *
     * Throws if none of the variants apply to this object.
     */
    public virtual void match() {
    
        if (isNone()) {
    
        }
        else if (isFilter()) {
    
        }
        else {
            // Reached for any variant number other than 0 or 1.
            throw Err.errM(this);
        }    }

    /**
     * A combination of a <tt>match</tt> method together with calling the
     * corresponding accessors of the matching variant.
     */
    public virtual void matchUnpack() {
    
        if (isNone()) {
    
        }
        else if (isFilter()) {
            // asFilter repeats the variant check before it casts.
            FilterExpr filter = this.asFilter();
    
        }
        else {
            throw Err.errM(this);
        }    }

    public override String ToString() {
        String res;


        if (isNone()) {
            res = "none";
    
        }
        else if (isFilter()) {
            // The payload is rendered through its own ToString and wrapped in filter(...).
            res = "filter(" + this.asFilter() + ")";
    
        }
        else {
            throw SchemaException.err();
        }    return res;
    }

    public virtual bool eq(FilterExprsOption obj) {
        bool res;
        if (obj == null) {
            res = false;
        }
        else if (this == (Object)obj) {
            res = true;
        }
        else {
            // Values match only when the variants agree and the payloads are equal; two null
            // payloads (both none) count as equal.
            res = variant == obj.variant &&
                  ((value == null) ? obj.value == null
                                   : value.Equals(obj.value));
        }
        return res;
    }

    public override bool Equals(Object obj) {
        bool res = obj is FilterExprsOption && eq((FilterExprsOption)obj);
        return res;
    }

    public override int GetHashCode() {
        if (hash == 0) 
            {
            // Variant term: 0 gives 0*(0-79)+1601 = 1601 and 1 gives 1*(1-79)+1601 = 1523; the
            // payload hash, or TYPE_HASH for none, is then XORed in.
            int code = variant * (variant - 79) + 1601;
            if (value != null) {
                Object val = value;
    	  code ^= (val is String ? com.ms.vjsharp.lang.StringImpl.hashCode((String)val) : val.GetHashCode());
            }
            else 
                code ^= TYPE_HASH;
            // A stored 0 would look uncomputed on the next call, so TYPE_HASH is stored instead.
            this.hash = code != 0 ? code : TYPE_HASH;
        }
        return this.hash;
    }


}
}
