using System;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.odl_sql.sql.types
{
/// <summary>
/// An aggregate applied to an SQL expression, such as a sum or a distinct count. Both fields are
/// non-null in every instance, enforced by create, setExpr and setKind.
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class SqlAggrExpr : ImmObject
{
    private const int TYPE_HASH = 107528436;
    /// <summary>
    /// Cached hash. 0 means not yet computed.
    /// </summary>
    private int hash;
    
    private readonly SqlExpr expr;
    private readonly SqlAggrKind kind;
    
    private SqlAggrExpr(SqlExpr expr, SqlAggrKind kind)
    {
        this.hash = 0;
        this.expr = expr;
        this.kind = kind;
    }

    /// <summary>
    /// Checks expr before kind, so when both are null the failure comes from the expr check.
    /// </summary>
    public static SqlAggrExpr create(SqlExpr expr, SqlAggrKind kind)
    {
        int tmpr1;
        if (expr == null)
        {
            tmpr1 = 0;
        }
        else
        {
            tmpr1 = 1;
        }
        SchemaException.ensure(tmpr1 != 0);
        int tmpr3;
        if (kind == null)
        {
            tmpr3 = 0;
        }
        else
        {
            tmpr3 = 1;
        }
        SchemaException.ensure(tmpr3 != 0);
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
        int tmpr3;
        if (expr == null)
        {
            tmpr3 = 0;
        }
        else
        {
            tmpr3 = 1;
        }
        SchemaException.ensure(tmpr3 != 0);
        var result = new SqlAggrExpr(expr, this.kind);
        return result;
    }
    
    /// <summary>
    /// Returns a copy with the new kind. The expression reference is passed to the copy as it is.
    /// </summary>
    public virtual SqlAggrExpr setKind(SqlAggrKind kind)
    {
        int tmpr3;
        if (kind == null)
        {
            tmpr3 = 0;
        }
        else
        {
            tmpr3 = 1;
        }
        SchemaException.ensure(tmpr3 != 0);
        var result = new SqlAggrExpr(this.expr, kind);
        return result;
    }
    
    public override bool Equals(System.Object obj)
    {
        int tmpr1;
        if (!(obj is SqlAggrExpr) || !this.eq((SqlAggrExpr) obj))
        {
            tmpr1 = 0;
        }
        else
        {
            tmpr1 = 1;
        }
        bool result = (tmpr1 != 0) ? true : false;
        return result;
    }
    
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
            int tmpr4;
            // Short-circuits, so kinds are compared only when the expressions match.
            if (!(eqExpr(this, obj) && eqKind(this, obj)))
            {
                tmpr4 = 0;
            }
            else
            {
                tmpr4 = 1;
            }
            result = ((tmpr4 != 0) ? true : false);
        }
        return result;
    }
    
    /// <summary>
    /// Handles null on either side even though the construction rules keep both fields non-null.
    /// </summary>
    private static bool eqExpr(SqlAggrExpr o1, SqlAggrExpr o2)
    {
        var v1 = o1.getExpr();
        var v2 = o2.getExpr();
        int tmpr7;
        if (v1 == null)
        {
            if (v2 != null)
            {
                tmpr7 = 0;
            }
            else
            {
                tmpr7 = 1;
            }
        }
        else if (v2 == null || !v1.eq(v2))
        {
            tmpr7 = 0;
        }
        else
        {
            tmpr7 = 1;
        }
        var result = (tmpr7 != 0) ? true : false;
        return result;
    }
    
    private static bool eqKind(SqlAggrExpr o1, SqlAggrExpr o2)
    {
        var v1 = o1.getKind();
        var v2 = o2.getKind();
        int tmpr7;
        if (v1 == null)
        {
            if (v2 != null)
            {
                tmpr7 = 0;
            }
            else
            {
                tmpr7 = 1;
            }
        }
        else if (v2 == null || !v1.eq(v2))
        {
            tmpr7 = 0;
        }
        else
        {
            tmpr7 = 1;
        }
        var result = (tmpr7 != 0) ? true : false;
        return result;
    }
    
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
    
    public override int GetHashCode()
    {
        Int32 result;
        if (this.hash == 0)
        {
            result = TYPE_HASH;
            // Each field hash is offset by its own constant before the XOR, so the two fields do
            // not contribute symmetrically. The additions wrap silently in the default unchecked
            // context.
            result ^= this.expr.GetHashCode() + -606070971;
            result ^= this.kind.GetHashCode() + -605906716;
            // A result of 0 becomes TYPE_HASH, keeping 0 as the not-computed marker.
            this.hash = (result != 0) ? result : TYPE_HASH;
        }
        var tmpr9 = this.hash;
        return tmpr9;
    }
    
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
