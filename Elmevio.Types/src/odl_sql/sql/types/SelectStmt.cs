/*
 * Models a select statement as an immutable pair: a required query expression and an optional
 * ORDER BY clause. create and setQueryExpr refuse a null query expression, while setOrderByClause
 * accepts null to drop the clause. Each setter returns a new statement that keeps the other field.
 * Equality compares both parts with their own eq methods and treats two missing clauses as equal,
 * and the hash is computed once and cached.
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
public class SelectStmt : ImmObject
{
    private const int TYPE_HASH = 337489668;
    /// <summary>
    /// Lazily filled hash; 0 means it has not been computed yet.
    /// </summary>
    private int hash;
    
    private readonly QueryExpr queryExpr;
    /// <summary>
    /// May be null, and tryGetOrderByClause returns it without checking.
    /// </summary>
    private readonly OrderByClause orderByClause;
    
    /// <summary>
    /// Does no checks itself; callers go through create or the setters, which enforce a non-null
    /// query expression.
    /// </summary>
    private SelectStmt(QueryExpr queryExpr, OrderByClause orderByClause)
    {
        this.hash = 0;
        this.queryExpr = queryExpr;
        this.orderByClause = orderByClause;
    }

    public static SelectStmt create(QueryExpr queryExpr, OrderByClause orderByClauseOrNull)
    {
        int queryExprSet;
        if (queryExpr == null)
        {
            queryExprSet = 0;
        }
        else
        {
            queryExprSet = 1;
        }
        SchemaException.ensure(queryExprSet != 0);
        var result = new SelectStmt(queryExpr, orderByClauseOrNull);
        return result;
    }
    
    public virtual QueryExpr getQueryExpr()
    {
        var result = this.queryExpr;
        return result;
    }
    
    /// <summary>
    /// Returns null when the statement has no ORDER BY clause.
    /// </summary>
    public virtual OrderByClause tryGetOrderByClause()
    {
        var result = this.orderByClause;
        return result;
    }
    
    public virtual SelectStmt setQueryExpr(QueryExpr queryExpr)
    {
        int queryExprSet;
        if (queryExpr == null)
        {
            queryExprSet = 0;
        }
        else
        {
            queryExprSet = 1;
        }
        SchemaException.ensure(queryExprSet != 0);
        var result = new SelectStmt(queryExpr, this.orderByClause);
        return result;
    }
    
    public virtual SelectStmt setOrderByClause(OrderByClause orderByClauseOrNull)
    {
        var result = new SelectStmt(this.queryExpr, orderByClauseOrNull);
        return result;
    }
    
    public override bool Equals(System.Object obj)
    {
        int equal;
        if (!(obj is SelectStmt) || !this.eq((SelectStmt) obj))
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
    /// The same reference short-circuits to true; otherwise both the query expression and the
    /// order-by clause must match.
    /// </summary>
    public virtual bool eq(SelectStmt obj)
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
            if (!(eqQueryExpr(this, obj) && eqOrderByClause(this, obj)))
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
    /// Null-tolerant comparison: two nulls match, a single null does not, and otherwise
    /// QueryExpr.eq decides. eqOrderByClause follows the same pattern for the optional clause.
    /// </summary>
    private static bool eqQueryExpr(SelectStmt o1, SelectStmt o2)
    {
        var v1 = o1.getQueryExpr();
        var v2 = o2.getQueryExpr();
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
    
    private static bool eqOrderByClause(SelectStmt o1, SelectStmt o2)
    {
        var v1 = o1.tryGetOrderByClause();
        var v2 = o2.tryGetOrderByClause();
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
    /// Prints the fields as {queryExpr=..., orderByClause=...}; a missing clause is written as the
    /// text null.
    /// </summary>
    public override string ToString()
    {
        var buf = new StringBuffer();
        buf.append("{");
        buf.append("queryExpr=");
        buf.append(this.getQueryExpr());
        buf.append(", ");
        buf.append("orderByClause=");
        buf.append(this.tryGetOrderByClause());
        buf.append("}");
        var result = buf.ToString();
        return result;
    }
    
    /// <summary>
    /// Starts from TYPE_HASH and XORs in each field's hash plus a fixed per-field offset; a missing
    /// order-by clause contributes only its offset. queryExpr is dereferenced directly because
    /// construction never lets it be null. A result of 0 is stored as TYPE_HASH so the cache check
    /// still sees it as computed.
    /// </summary>
    public override int GetHashCode()
    {
        Int32 h;
        if (this.hash == 0)
        {
            h = TYPE_HASH;
            h ^= this.queryExpr.GetHashCode() + -1043589235;
            h ^= ((this.orderByClause != null) ? (this.orderByClause.GetHashCode() + -110886204) : -110886204);
            this.hash = (h != 0) ? h : TYPE_HASH;
        }
        var result = this.hash;
        return result;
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
