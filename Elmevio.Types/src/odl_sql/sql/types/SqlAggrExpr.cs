/*
 * Represents an aggregate applied to a SQL expression as an immutable pair of an SqlExpr and an
 * SqlAggrKind, both required. create and both setters check for null through
 * SchemaException.ensure, and each setter returns a new instance that keeps the other field. eq
 * compares the two parts through their own eq methods, and Equals adds the type test in front of
 * it. GetHashCode combines both parts once and caches the result.
 */
using System;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.odl_sql.sql.types
{
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class SqlAggrExpr : ImmObject
{
    private const int TYPE_HASH = 107528436;
    /// <summary>
    /// Hash cache; 0 means it has not been computed yet.
    /// </summary>
    private int hash;
    
    private readonly SqlExpr expr;
    private readonly SqlAggrKind kind;
    
    /// <summary>
    /// Does no checks; create and the setters validate both fields before calling it.
    /// </summary>
    private SqlAggrExpr(SqlExpr expr, SqlAggrKind kind)
    {
        this.hash = 0;
        this.expr = expr;
        this.kind = kind;
    }

    public static SqlAggrExpr create(SqlExpr expr, SqlAggrKind kind)
    {
        int exprSet;
        if (expr == null)
        {
            exprSet = 0;
        }
        else
        {
            exprSet = 1;
        }
        SchemaException.ensure(exprSet != 0);
        int kindSet;
        if (kind == null)
        {
            kindSet = 0;
        }
        else
        {
            kindSet = 1;
        }
        SchemaException.ensure(kindSet != 0);
        var result = new SqlAggrExpr(expr, kind);
        return result;
    }
    
    public virtual SqlExpr getExpr()
    {
        var result = this.expr;
        return result;
    }
    
    public virtual SqlAggrKind getKind()
    {
        var result = this.kind;
        return result;
    }
    
    public virtual SqlAggrExpr setExpr(SqlExpr expr)
    {
        int exprSet;
        if (expr == null)
        {
            exprSet = 0;
        }
        else
        {
            exprSet = 1;
        }
        SchemaException.ensure(exprSet != 0);
        var result = new SqlAggrExpr(expr, this.kind);
        return result;
    }
    
    /// <summary>
    /// Replaces only the aggregate kind; a null kind is refused as it is in create.
    /// </summary>
    public virtual SqlAggrExpr setKind(SqlAggrKind kind)
    {
        int kindSet;
        if (kind == null)
        {
            kindSet = 0;
        }
        else
        {
            kindSet = 1;
        }
        SchemaException.ensure(kindSet != 0);
        var result = new SqlAggrExpr(this.expr, kind);
        return result;
    }
    
    public override bool Equals(System.Object obj)
    {
        int equal;
        if (!(obj is SqlAggrExpr) || !this.eq((SqlAggrExpr) obj))
        {
            equal = 0;
        }
        else
        {
            equal = 1;
        }
        bool result = (equal != 0) ? true : false;
        return result;
    }
    
    /// <summary>
    /// Reference equality short-circuits; otherwise the expression and kind must both match through
    /// eqExpr and eqKind.
    /// </summary>
    public virtual bool eq(SqlAggrExpr obj)
    {
        bool result;
        if (obj == null)
        {
            result = false;
        }
        else if (this == obj)
        {
            result = true;
        }
        else
        {
            int equal;
            if (!(eqExpr(this, obj) && eqKind(this, obj)))
            {
                equal = 0;
            }
            else
            {
                equal = 1;
            }
            result = ((equal != 0) ? true : false);
        }
        return result;
    }
    
    /// <summary>
    /// Two nulls match, a single null does not, and otherwise SqlExpr.eq decides; eqKind applies
    /// the same rule to the kind.
    /// </summary>
    private static bool eqExpr(SqlAggrExpr o1, SqlAggrExpr o2)
    {
        var v1 = o1.getExpr();
        var v2 = o2.getExpr();
        int equal;
        if (v1 == null)
        {
            if (v2 != null)
            {
                equal = 0;
            }
            else
            {
                equal = 1;
            }
        }
        else if (v2 == null || !v1.eq(v2))
        {
            equal = 0;
        }
        else
        {
            equal = 1;
        }
        var result = (equal != 0) ? true : false;
        return result;
    }
    
    private static bool eqKind(SqlAggrExpr o1, SqlAggrExpr o2)
    {
        var v1 = o1.getKind();
        var v2 = o2.getKind();
        int equal;
        if (v1 == null)
        {
            if (v2 != null)
            {
                equal = 0;
            }
            else
            {
                equal = 1;
            }
        }
        else if (v2 == null || !v1.eq(v2))
        {
            equal = 0;
        }
        else
        {
            equal = 1;
        }
        var result = (equal != 0) ? true : false;
        return result;
    }
    
    /// <summary>
    /// Produces {expr=..., kind=...} from each part's own text.
    /// </summary>
    public override string ToString()
    {
        var buf = new StringBuffer();
        buf.append("{");
        buf.append("expr=");
        buf.append(this.getExpr());
        buf.append(", ");
        buf.append("kind=");
        buf.append(this.getKind());
        buf.append("}");
        var result = buf.ToString();
        return result;
    }
    
    /// <summary>
    /// XORs TYPE_HASH with each field's hash plus a fixed offset; both fields are dereferenced
    /// directly because construction rules out null. Because 0 marks an empty cache, a 0 result is
    /// stored as TYPE_HASH instead.
    /// </summary>
    public override int GetHashCode()
    {
        Int32 h;
        if (this.hash == 0)
        {
            h = TYPE_HASH;
            h ^= this.expr.GetHashCode() + -606070971;
            h ^= this.kind.GetHashCode() + -605906716;
            this.hash = (h != 0) ? h : TYPE_HASH;
        }
        var result = this.hash;
        return result;
    }
    
    /// <summary>
    /// Calls ObjectImpl.clone(this) and then returns the field-by-field copy from
    /// base.MemberwiseClone, so the copy also carries any cached hash.
    /// </summary>
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227076)]
    public virtual System.Object MemberwiseClone()
    {
        ObjectImpl.clone(this);
        System.Object result = base.MemberwiseClone();
        return result;
    }
}
}
