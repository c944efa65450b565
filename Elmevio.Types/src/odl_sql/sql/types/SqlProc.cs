/*

    SqlProc
    ::=
    { procname    String
    , args        SqlExprs
    }.

    SqlProc:
      Term representing a procedural SQL statement.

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
/// Immutable term holding a procedure name and its argument expressions. create and the setters
/// reject null for either field. Each setter returns a fresh SqlProc and leaves the receiver
/// unchanged.
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class SqlProc : ImmObject
{
    private const int TYPE_HASH = -309275100;
    /// <summary>
    /// Lazily computed hash. 0 means not yet computed.
    /// </summary>
    private int hash = 0;

    private readonly String  procname;
    private readonly SqlExprs  args;

    /// <summary>
    /// Stores its arguments unchecked. The public factory and setters check them first.
    /// </summary>
    private SqlProc(
        String procname,
        SqlExprs args)
    {
        this.procname = procname;
        this.args = args;
    }

    public static SqlProc create(
        String procname,
        SqlExprs args)
    {
        SchemaException.ensure( procname != null );
        SchemaException.ensure( args != null );

        SqlProc r =
        new SqlProc( procname, args );
        return r;
    }

    public virtual String getProcname()
    {
        String result = procname;
        return result;
    }

    public virtual SqlExprs getArgs()
    {
        SqlExprs result = args;
        return result;
    }

    /// <summary>
    /// Renames the procedure while reusing the same args object.
    /// </summary>
    public virtual SqlProc setProcname(
        String procname)
    {
        SchemaException.ensure( procname != null );
        SqlProc r =
        new SqlProc( procname, this.args );
        return r;
    }

    /// <summary>
    /// Replaces the argument list while keeping the current procname.
    /// </summary>
    public virtual SqlProc setArgs(
        SqlExprs args)
    {
        SchemaException.ensure( args != null );
        SqlProc r =
        new SqlProc( this.procname, args );
        return r;
    }

    public override bool Equals(
        object obj)
    {
        bool r = (obj is SqlProc) && this.eq( (SqlProc) obj );
        return r;
    }

    /// <summary>
    /// Two procs are equal when the names match by text and the argument lists match by
    /// SqlExprs.eq. The name is compared first.
    /// </summary>
    public virtual bool eq(
        SqlProc obj)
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
        else ret = eqProcname(this, obj) &&
                   eqArgs(this, obj);
        return ret;
    }

    private static bool eqProcname(
        SqlProc o1,
        SqlProc o2)
    {
        String a1 = o1.getProcname();
        String a2 = o2.getProcname();
        // Null-safe text comparison. Both names are non-null through create, so StringImpl.equals
        // normally decides.
        bool ret = (a1 == null) ?
                    (a2 == null) :
                    (a2 != null && StringImpl.equals(a1, a2));
        return ret;
    }

    private static bool eqArgs(
        SqlProc o1,
        SqlProc o2)
    {
        SqlExprs a1 = o1.getArgs();
        SqlExprs a2 = o2.getArgs();
        // Delegates list equality to SqlExprs.eq after the same null handling.
        bool ret = (a1 == null) ?
                    (a2 == null) :
                    (a2 != null && a1.eq(a2));
        return ret;
    }

    public override String ToString()
    {
        // Produces {procname=..., args=...}, where the args part is the SqlExprs ToString.
        StringBuffer buf = new StringBuffer();
        buf.append("{");

        buf.append("procname=");
        buf.append( this.getProcname() );

        buf.append(", ");

        buf.append("args=");
        buf.append( this.getArgs() );

        buf.append("}");
        String res = buf.ToString();
        return res;
    }

    public override int GetHashCode()
    {
        if( this.hash==0 )
        {
            int h = TYPE_HASH;

            // The name hash and the args hash each get their own offset before XOR, so the two
            // fields contribute differently. Both fields are non-null here because of create's
            // checks.
            h ^= StringImpl.hashCode(this.procname) + 1790687281;

            h ^= this.args.GetHashCode() + -606196179;

            // A zero result is replaced by TYPE_HASH, so the cache test above never mistakes a
            // computed hash for an empty one.
            this.hash = (h!=0) ? h : TYPE_HASH;
        };
        return this.hash;
    }

    [JavaFlags(4227076)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public new virtual object MemberwiseClone()
    {
        // The result of ObjectImpl.clone is dropped. The returned shallow copy comes from
        // base.MemberwiseClone.
        ObjectImpl.clone(this);

        return base.MemberwiseClone();
    }
}
}
