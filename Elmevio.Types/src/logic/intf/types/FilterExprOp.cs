using System;
using schema.runtime.datatypes;
using schema.runtime;
using schema.runtime.err;
using ocean.common;
using java.lang;
using com.ms.vjsharp.cor;
using elmevio.logic.intf.types;


namespace elmevio.logic.intf.types {
/// <summary>
/// Immutable tagged union. The variant tag says which of the four operator kinds the payload holds,
/// and the is and as methods below read the same numbers.
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class FilterExprOp : ImmObject {

    /// <summary>
    /// Mixed into the hash when there is no payload. Also used in place of a computed hash of 0, so
    /// that 0 can mean not yet computed.
    /// </summary>
    private const int TYPE_HASH = 1900653678;

    /// <summary>
    /// Cached hash, where 0 means not yet computed. The fields are readonly, so computing it again
    /// always gives the same value.
    /// </summary>
    private int hash = 0;

    private readonly int variant;
    private readonly Object value;

    /// <summary>
    /// Private, so only the create methods build instances. That keeps variant within 0 to 3 and
    /// value never null.
    /// </summary>
    FilterExprOp(int variant, Object value) {
        SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }

    /** Creates a new <tt>FilterExprOp</tt> instance as a(n) <tt>stringOp</tt>. */
    public static FilterExprOp createStringOp(StringExprOp value) {
        // Tag 0 must stay in step with isStringOp. The date, number and boolean factories likewise
        // use 1, 2 and 3.
        FilterExprOp res = new FilterExprOp(0, (Object)value);
        return res;
    }

    /** Creates a new <tt>FilterExprOp</tt> instance as a(n) <tt>dateOp</tt>. */
    public static FilterExprOp createDateOp(DateExprOp value) {
        FilterExprOp res = new FilterExprOp(1, (Object)value);
        return res;
    }

    /** Creates a new <tt>FilterExprOp</tt> instance as a(n) <tt>numberOp</tt>. */
    public static FilterExprOp createNumberOp(NumberExprOp value) {
        FilterExprOp res = new FilterExprOp(2, (Object)value);
        return res;
    }

    /** Creates a new <tt>FilterExprOp</tt> instance as a(n) <tt>booleanOp</tt>. */
    public static FilterExprOp createBooleanOp(BooleanExprOp value) {
        FilterExprOp res = new FilterExprOp(3, (Object)value);
        return res;
    }

    /** Convenience method for (createStringOp(...)). */
    public static FilterExprOp mkStringOp(elmevio.odl.intf.types.query.ValueExpr value, StringFilterOperator @operator) {
        FilterExprOp res = createStringOp(StringExprOp.create(
                                                    value,@operator));
        return res;
    }


    /** Tests if this object is the variant <tt>stringOp</tt>. */
    public virtual bool isStringOp() {
        bool res = variant == 0;
        return res;
    }

    /** Returns the underlying <tt>StringExprOp</tt> instance. */
    public virtual StringExprOp asStringOp() {
        // A call on another variant fails this check before the cast is attempted.
        SchemaException.ensure(isStringOp());
        StringExprOp res = (StringExprOp)value;
        return res;
    }


    /** Tests if this object is the variant <tt>dateOp</tt>. */
    public virtual bool isDateOp() {
        bool res = variant == 1;
        return res;
    }

    /** Returns the underlying <tt>DateExprOp</tt> instance. */
    public virtual DateExprOp asDateOp() {
        SchemaException.ensure(isDateOp());
        DateExprOp res = (DateExprOp)value;
        return res;
    }


    /** Tests if this object is the variant <tt>numberOp</tt>. */
    public virtual bool isNumberOp() {
        bool res = variant == 2;
        return res;
    }

    /** Returns the underlying <tt>NumberExprOp</tt> instance. */
    public virtual NumberExprOp asNumberOp() {
        SchemaException.ensure(isNumberOp());
        NumberExprOp res = (NumberExprOp)value;
        return res;
    }


    /** Tests if this object is the variant <tt>booleanOp</tt>. */
    public virtual bool isBooleanOp() {
        bool res = variant == 3;
        return res;
    }

    /** Returns the underlying <tt>BooleanExprOp</tt> instance. */
    public virtual BooleanExprOp asBooleanOp() {
        SchemaException.ensure(isBooleanOp());
        BooleanExprOp res = (BooleanExprOp)value;
        return res;
    }


    /**
     * Checks that this object is one of the variants <tt>stringOp</tt>,
     * <tt>dateOp</tt>, <tt>numberOp</tt> or <tt>booleanOp</tt>.
     *
     * Throws if none of the variants apply to this object.
     */
    public virtual void match() {
    
        if (isStringOp()) {
    
        }
        else if (isDateOp()) {
    
        }
        else if (isNumberOp()) {
    
        }
        else if (isBooleanOp()) {
    
        }
        else {
            // Reached only when variant lies outside 0 to 3.
            throw Err.errM(this);
        }    }

    /**
     * A combination of a <tt>match</tt> method together with calling the
     * corresponding accessors of the matching variant.
     */
    public virtual void matchUnpack() {
    
        if (isStringOp()) {
            StringExprOp stringOp = this.asStringOp();
    
        }
        else if (isDateOp()) {
            DateExprOp dateOp = this.asDateOp();
    
        }
        else if (isNumberOp()) {
            NumberExprOp numberOp = this.asNumberOp();
    
        }
        else if (isBooleanOp()) {
            BooleanExprOp booleanOp = this.asBooleanOp();
    
        }
        else {
            throw Err.errM(this);
        }    }

    public override String ToString() {
        String res;


        if (isStringOp()) {
            // Produces text such as stringOp(...), with the payload's own ToString inside the
            // brackets.
            res = "stringOp(" + this.asStringOp() + ")";
    
        }
        else if (isDateOp()) {
            res = "dateOp(" + this.asDateOp() + ")";
    
        }
        else if (isNumberOp()) {
            res = "numberOp(" + this.asNumberOp() + ")";
    
        }
        else if (isBooleanOp()) {
            res = "booleanOp(" + this.asBooleanOp() + ")";
    
        }
        else {
            throw SchemaException.err();
        }    return res;
    }

    public virtual bool eq(FilterExprOp obj) {
        bool res;
        if (obj == null) {
            res = false;
        }
        else if (this == (Object)obj) {
            res = true;
        }
        else {
            // Two operators are equal when they have the same tag and their payloads are equal by
            // the payload's own Equals.
            res = variant == obj.variant &&
                  ((value == null) ? obj.value == null
                                   : value.Equals(obj.value));
        }
        return res;
    }

    public override bool Equals(Object obj) {
        bool res = obj is FilterExprOp && eq((FilterExprOp)obj);
        return res;
    }

    public override int GetHashCode() {
        if (hash == 0) 
            {
            // Spreads the tag before the payload is mixed in. Tags 0, 1, 2 and 3 give 1601, 1523,
            // 1447 and 1373.
            int code = variant * (variant - 79) + 1601;
            if (value != null) {
                Object val = value;
    	  // String payloads go through the J# runtime's Java-style string hash instead of
    	  // String.GetHashCode.
    	  code ^= (val is String ? com.ms.vjsharp.lang.StringImpl.hashCode((String)val) : val.GetHashCode());
            }
            else 
                code ^= TYPE_HASH;
            // A hash of 0 would look uncomputed and be recalculated on every call, so TYPE_HASH is
            // stored instead.
            this.hash = code != 0 ? code : TYPE_HASH;
        }
        return this.hash;
    }


}
}
