/*

    SqlPathExpr
    ::=
    { expr SqlExpr
    , sep  String
    }.

*/

using System;
using com.ms.vjsharp.cor;
using schema.runtime;
using schema.runtime.err;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using java.lang;
using java.util;

namespace elmevio.odl_sql.sql.types
{
/// <summary>
/// Immutable pair of a SqlExpr and a separator string. create and both setters require non-null
/// arguments. Each setter returns a new instance and leaves the receiver unchanged.
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class SqlPathExpr : ImmObject
{
    private const int TYPE_HASH = -187231352;
    /// <summary>
    /// Hash cache filled on the first GetHashCode call. 0 means not yet computed.
    /// </summary>
    private int hash = 0;

    private readonly SqlExpr  expr;
    private readonly String  sep;

    /// <summary>
    /// Performs no checks itself. create, setExpr and setSep validate their arguments before
    /// calling it.
    /// </summary>
    private SqlPathExpr(
        SqlExpr expr,
        String sep)
    {
        this.expr = expr;
        this.sep = sep;
    }

    public static SqlPathExpr create(
        SqlExpr expr,
        String sep)
    {
        SchemaException.ensure( expr != null );
        SchemaException.ensure( sep != null );

        SqlPathExpr r =
        new SqlPathExpr( expr, sep );
        return r;
    }

    public virtual SqlExpr getExpr()
    {
        SqlExpr result = expr;
        return result;
    }

    public virtual String getSep()
    {
        String result = sep;
        return result;
    }

    /// <summary>
    /// Keeps this instance's sep; p.setExpr(e2) yields a path with e2 and p's separator.
    /// </summary>
    public virtual SqlPathExpr setExpr(
        SqlExpr expr)
    {
        SchemaException.ensure( expr != null );
        SqlPathExpr r =
        new SqlPathExpr( expr, this.sep );
        return r;
    }

    /// <summary>
    /// Keeps this instance's expr and swaps only the separator.
    /// </summary>
    public virtual SqlPathExpr setSep(
        String sep)
    {
        SchemaException.ensure( sep != null );
        SqlPathExpr r =
        new SqlPathExpr( this.expr, sep );
        return r;
    }

    public override bool Equals(
        object obj)
    {
        bool r = (obj is SqlPathExpr) && this.eq( (SqlPathExpr) obj );
        return r;
    }

    /// <summary>
    /// Compares field by field through eqExpr and then eqSep. The &amp;&amp; skips eqSep once the
    /// expressions differ.
    /// </summary>
    public virtual bool eq(
        SqlPathExpr obj)
    {
        bool ret;
        if(obj == null)
        {
            ret = false;
        }
        else if(this == obj)
        {
            ret = true;
        }
        else ret = eqExpr(this, obj) &&
                   eqSep(this, obj);
        return ret;
    }

    private static bool eqExpr(
        SqlPathExpr o1,
        SqlPathExpr o2)
    {
        SqlExpr a1 = o1.getExpr();
        SqlExpr a2 = o2.getExpr();
        // Two nulls match and a single null fails. Since create and the setters forbid null,
        // SqlExpr.eq normally decides.
        bool ret = (a1 == null) ?
                    (a2 == null) :
                    (a2 != null && a1.eq(a2));
        return ret;
    }

    private static bool eqSep(
        SqlPathExpr o1,
        SqlPathExpr o2)
    {
        String a1 = o1.getSep();
        String a2 = o2.getSep();
        // StringImpl.equals compares the separator text, not the references.
        bool ret = (a1 == null) ?
                    (a2 == null) :
                    (a2 != null && StringImpl.equals(a1, a2));
        return ret;
    }

    public override String ToString()
    {
        // Builds text of the form {expr=..., sep=...} from each field's own string form.
        StringBuffer buf = new StringBuffer();
        buf.append("{");

        buf.append("expr=");
        buf.append( this.getExpr() );

        buf.append(", ");

        buf.append("sep=");
        buf.append( this.getSep() );

        buf.append("}");
        String res = buf.ToString();
        return res;
    }

    public override int GetHashCode()
    {
        if( this.hash==0 )
        {
            int h = TYPE_HASH;

            // Each field's hash gets its own offset before being XORed in, so expr and sep
            // contribute in different ways. Calling GetHashCode on expr relies on create having
            // rejected null.
            h ^= this.expr.GetHashCode() + -606070971;

            h ^= StringImpl.hashCode(this.sep) + 1227388174;

            // TYPE_HASH replaces a zero result, keeping 0 as the "not computed" marker.
            this.hash = (h!=0) ? h : TYPE_HASH;
        };
        return this.hash;
    }

    [JavaFlags(4227076)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public new virtual object MemberwiseClone()
    {
        // ObjectImpl.clone's result is discarded. base.MemberwiseClone supplies the returned
        // shallow copy.
        ObjectImpl.clone(this);

        return base.MemberwiseClone();
    }
}
}
