/*
 * Holds an immutable pair of a VarRefArray of expressions and a BaseRefContentExprsArray of inner
 * base references. Instances come only from create or from the two setters. Each passes its
 * argument's null check to SchemaException.ensure and then builds a new object, leaving the
 * original unchanged. Equality compares both arrays through their eq methods in order. The hash is
 * computed once from both arrays' GetHashCode and cached.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.@internal;
using schema.runtime.err;
using elmevio.reportschema.selAndPtrs;
using elmevio.manip.intf.types;
using elmevio.reportschema.document;
using java.util;
using java.lang;


namespace elmevio.manip.intf.types {

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")] public class ContentExprs : ImmObject {
    private const int TYPE_HASH = 972265541;
    private int hash;
    /// <summary>
    /// Set once by the private constructor; create and setExprs check it for null first.
    /// </summary>
    private readonly VarRefArray exprs;
    /// <summary>
    /// Set once alongside exprs and checked for null the same way by create and setInnerBaseRefs.
    /// </summary>
    private readonly BaseRefContentExprsArray innerBaseRefs;

    private ContentExprs(VarRefArray exprs, BaseRefContentExprsArray innerBaseRefs) {
        hash = 0;
        this.exprs = exprs;
        this.innerBaseRefs = innerBaseRefs;
    }

    public static ContentExprs create(VarRefArray exprs, BaseRefContentExprsArray innerBaseRefs) {
        SchemaException.ensure(exprs != null);
        SchemaException.ensure(innerBaseRefs != null);
        ContentExprs result = new ContentExprs(exprs, innerBaseRefs);
        return result;
    }

    public virtual VarRefArray getExprs() {
        VarRefArray result = exprs;
        return result;
    }

    public virtual BaseRefContentExprsArray getInnerBaseRefs() {
        BaseRefContentExprsArray result = innerBaseRefs;
        return result;
    }

    /// <summary>
    /// Returns a copy with new exprs and the same innerBaseRefs reference; the copy's hash cache
    /// starts at zero.
    /// </summary>
    public virtual ContentExprs setExprs(VarRefArray exprs) {
        SchemaException.ensure(exprs != null);
        ContentExprs result = new ContentExprs(exprs, innerBaseRefs);
        return result;
    }

    public virtual ContentExprs setInnerBaseRefs(BaseRefContentExprsArray innerBaseRefs) {
        SchemaException.ensure(innerBaseRefs != null);
        ContentExprs result = new ContentExprs(exprs, innerBaseRefs);
        return result;
    }

    public override bool Equals(Object obj) {
        bool result = 
obj is ContentExprs && eq((ContentExprs)obj);
        return result;
    }

    public virtual bool eq(ContentExprs obj) {
        bool result;
        if (obj == null)
            result = false;
        else if (this == obj)
            result = true;
        else {

            // The inner base references are compared only when the expression arrays already
            // match.
            result = eqExprs(this, obj) && eqInnerBaseRefs(this, obj);
        }
        return result;
    }

    private static bool eqExprs(ContentExprs o1, ContentExprs o2) {
        VarRefArray o1Exprs = o1.getExprs();
        VarRefArray o2Exprs = o2.getExprs();
        // The null branches only matter for a null field, which create and the setters do not let
        // through.
        bool result = (o1Exprs == null ? o2Exprs == null : (o2Exprs != null && o1Exprs.eq(o2Exprs)));
        return result;
    }
    private static bool eqInnerBaseRefs(ContentExprs o1, ContentExprs o2) {
        BaseRefContentExprsArray o1InnerBaseRefs = o1.getInnerBaseRefs();
        BaseRefContentExprsArray o2InnerBaseRefs = o2.getInnerBaseRefs();
        bool result = (o1InnerBaseRefs == null ? o2InnerBaseRefs == null : (o2InnerBaseRefs != null && o1InnerBaseRefs.eq(o2InnerBaseRefs)));
        return result;
    }
    public override String ToString() {
        StringBuffer b = new StringBuffer();
        b.append("{");
        b.append("exprs=");
        b.append(getExprs());
        b.append(", ");
        b.append("innerBaseRefs=");
        b.append(getInnerBaseRefs());
        b.append("}");
        string result = b.ToString();
        return result;
    }

    /// <summary>
    /// Lazy: the hash is computed on the first call and reused afterwards, since both fields are
    /// readonly.
    /// </summary>
    public override int GetHashCode() {
        if (hash == 0) {
            int result = TYPE_HASH;
            // Each array hash gets its own constant offset before the XOR; a zero final result is
            // stored as TYPE_HASH so the cache test still works.
            result ^= exprs.GetHashCode() + -1608330802;
            result ^= innerBaseRefs.GetHashCode() + 1885576663;
            hash = result != 0 ? result : TYPE_HASH;
        }
        return hash;
    }

    /// <summary>
    /// Calls ObjectImpl.clone first, then returns object.MemberwiseClone's shallow copy, which
    /// shares both array references and the cached hash.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(4227076)][com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")] public virtual object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        object result = base.MemberwiseClone();
        return result;
    }
}
}
