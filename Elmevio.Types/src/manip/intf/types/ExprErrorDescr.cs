/*
 * Describes an expression error as an immutable record of three fields: the expression text, an
 * integer index and an ExprErrorType. create checks that the text and the type are non-null. Each
 * setter returns a new record with one field replaced and applies the same check to that field. eq
 * compares the three fields in order through eqExpr, eqIx and eqErrType, and Equals narrows the
 * argument to this type before calling it. GetHashCode folds the three fields into one value on
 * its first call and caches it in hash.
 */
using System;
namespace elmevio.manip.intf.types
{


using java.lang;

using com.ms.vjsharp.lang;
/*PATTERN: ExprErrorDescr*/
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ExprErrorDescr : schema.runtime.datatypes.ImmObject
{/*________________________________________________________________*/
    private const int TYPE_HASH = 815221454;
    /// <summary>
    /// Cached hash code; zero means "not yet computed".
    /// </summary>
    private int hash;
    private readonly String expr;
    /// <summary>
    /// Integer position; no range is enforced, so any int, including a negative one, is accepted.
    /// </summary>
    private readonly int ix;
    private readonly ExprErrorType errType;
    /*----------------------------------------------------------------*/
    private ExprErrorDescr(String expr, int ix, ExprErrorType errType)
    {/*............................................................*/
        this.hash = 0;
          this.expr = expr;
          this.ix = ix;
          this.errType = errType;
    }/*............................................................*/
    /*PATTERN: ExprErrorDescr.create*/
    
    public static ExprErrorDescr create(String expr, int ix, ExprErrorType errType)
    {
        schema.runtime.err.SchemaException.ensure(expr != null);
        // The index is unconstrained, so this check always passes.
        schema.runtime.err.SchemaException.ensure(true);
        schema.runtime.err.SchemaException.ensure(errType != null);
        ExprErrorDescr result = new ExprErrorDescr(expr, ix, errType);
        return result;
    }
    /*PATTERN: ExprErrorDescr.getExpr*/
    
    public virtual String getExpr()
    {
        String result =
                    this.expr
        ;
        return result;
    }
    
    
    /*PATTERN: ExprErrorDescr.getIx*/
    
    public virtual int getIx()
    {
        int result =
                    this.ix
        ;
        return result;
    }
    
    
    /*PATTERN: ExprErrorDescr.getErrType*/
    
    public virtual ExprErrorType getErrType()
    {
        ExprErrorType result = this.errType;
        return result;
    }
    
    
    /*PATTERN: ExprErrorDescr.setExpr*/
    
    public virtual ExprErrorDescr setExpr(String expr)
    {
        schema.runtime.err.SchemaException.ensure(expr != null);
        // The receiver is not changed; the copy keeps ix and errType and takes the new expr.
        ExprErrorDescr result = new ExprErrorDescr(expr, this.ix, this.errType);
        return result;
    }
    
    
    /*PATTERN: ExprErrorDescr.setIx*/
    
    public virtual ExprErrorDescr setIx(int ix)
    {
        // Any int is accepted as the index, so this check never fails.
        schema.runtime.err.SchemaException.ensure(true);
        ExprErrorDescr result = new ExprErrorDescr(this.expr, ix, this.errType);
        return result;
    }
    
    
    /*PATTERN: ExprErrorDescr.setErrType*/
    
    public virtual ExprErrorDescr setErrType(ExprErrorType errType)
    {
        schema.runtime.err.SchemaException.ensure(errType != null);
        ExprErrorDescr result = new ExprErrorDescr(this.expr, this.ix, errType);
        return result;
    }
    
    
    public override bool Equals(Object obj)
    {
        bool result =
                     obj is ExprErrorDescr && this.eq((ExprErrorDescr)obj);
        return result;
    }
    /*PATTERN: ExprErrorDescr.eq*/
    
    public virtual bool eq(ExprErrorDescr obj)
    {
        bool result;
        if ((obj == null))
            result = false;
        else if (this == obj)
            result = true;
        else
            result = (((ExprErrorDescr.eqExpr(this, obj)) && ((ExprErrorDescr.eqIx(this, obj)) && (ExprErrorDescr.eqErrType(this, obj)))) ? true : false);
        return result;
    }
    
    
    /*PATTERN: datatypes.cor.eqExpr*/ /*________________________________________________________________*/
    private static bool eqExpr(ExprErrorDescr o1, ExprErrorDescr o2)
    {
        String f1 = o1.getExpr();
        String f2 = o2.getExpr();
        // Null-safe comparison by string content; two nulls count as equal.
        bool result = (f1 == null) ? f2 == null : ((f2 == null) ? false : (f1.Equals(f2)) ? true : false);
        return result;
    }
    
    /*PATTERN: datatypes.cor.eqIx*/ /*________________________________________________________________*/
    private static bool eqIx(ExprErrorDescr o1, ExprErrorDescr o2)
    {
        int f1 = o1.getIx();
        int f2 = o2.getIx();
        bool result = ((f1 == f2) ? true : false);
        return result;
    }
    
    /*PATTERN: datatypes.cor.eqErrType*/ /*________________________________________________________________*/
    private static bool eqErrType(ExprErrorDescr o1, ExprErrorDescr o2)
    {
        ExprErrorType f1 = o1.getErrType();
        ExprErrorType f2 = o2.getErrType();
        // Compares the error types with ExprErrorType.eq rather than by reference, so types that
        // are built separately but are equal still match.
        bool result = (f1 == null) ? f2 == null : ((f2 == null) ? false : (f1.eq(f2)) ? true : false);
        return result;
    }
    
    public override String ToString()
    {
        // Output has the form {expr=a+, ix=2, errType=internalError}, with errType rendered by its
        // own ToString.
        StringBuffer sb_ = new StringBuffer();
        sb_.append("{");
        sb_.append("expr=");
        sb_.append(this.getExpr());
        sb_.append(", ");
        sb_.append("ix=");
        sb_.append(this.getIx());
        sb_.append(", ");
        sb_.append("errType=");
        sb_.append(this.getErrType());
        sb_.append("}");
        String result = sb_.ToString();
        return result;
    }
    
    public override int GetHashCode()
    {
        if (this.hash == 0)
        {
            int h = TYPE_HASH;
            // Subtraction and addition bind tighter than XOR, so each field's value is offset by
            // its constant before it is folded into h.
            h = h ^
                        StringImpl.hashCode(this.expr) - 606070971;
            h = h ^
                        this.ix -  1345880449;
            // errType is non-null for every record from create or the setters, so this call never
            // receives null.
            h = h ^
                        (this.errType).GetHashCode() + 411513583;
            // Zero is replaced by TYPE_HASH so the cache's sentinel keeps its meaning.
            this.hash = ((h == 0) ? TYPE_HASH : h);
        }
        int result = this.hash;
        return result;
    }
    /*PATTERN: clone*/
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227076)]
    
    public virtual Object MemberwiseClone()
    {ObjectImpl.clone(this);
        // ObjectImpl.clone runs first and its result is dropped; the shallow copy shares the expr
        // string and errType.
        return base.MemberwiseClone();
    }
}//End of class ExprErrorDescr
/*________________________________________________________________*/
}
