/*

    SQLMultiQueryResult :=
        connectionError | sqlError(SqlErrorInfo) | data(SqlRowsetArray).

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
/// Immutable tagged union for the result of a multi-statement query: connectionError, sqlError
/// carrying an SqlErrorInfo, or data carrying an SqlRowsetArray. Private constructors leave the
/// static factories as the only way to build one. The as accessors check the variant before
/// casting.
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class SQLMultiQueryResult : ImmObject
{
    /// <summary>
    /// Mixed into GetHashCode when there is no payload, and used in place of a zero hash.
    /// </summary>
    private const int TYPE_HASH = 1468007898;
    /// <summary>
    /// Lazily filled hash cache. Zero marks it as not yet computed.
    /// </summary>
    private int hash = 0;

    // Private constructor to define a constant.
    // The constant is made accessible through a static method accessor.
    private static readonly SQLMultiQueryResult
        CONST_CONNECTIONERROR = new SQLMultiQueryResult(0);

    /// <summary>
    /// 0 is connectionError, 1 is sqlError and 2 is data. It is fixed at construction.
    /// </summary>
    private readonly int variant;  // 0..2
    /// <summary>
    /// Null exactly when variant is 0. The two-argument constructor refuses null payloads.
    /// </summary>
    private readonly object value;  // connectionError | sqlError | data

    private SQLMultiQueryResult(
                int variant)
    {
        this.variant = variant;
        this.value = null;
    }

    private SQLMultiQueryResult(
                int variant,
                object value)
    {
        // A null passed to createSqlError or createData stops here with a SchemaException.
        SchemaException.ensure( value!=null );

        this.variant = variant;
        this.value = value;
    }

    public static SQLMultiQueryResult createConnectionError()
    {
        // Returns one shared instance, so connectionError results compare equal by reference.
        SQLMultiQueryResult r = CONST_CONNECTIONERROR;
        return r;
    }

    public static SQLMultiQueryResult createSqlError(
            elmevio.odl.intf.types.datatypes.SqlErrorInfo
                                        value)
    {
        SQLMultiQueryResult r =
        new SQLMultiQueryResult( 1, value );
        return r;
    }

    public static SQLMultiQueryResult createData(
            SqlRowsetArray      value)
    {
        SQLMultiQueryResult r =
        new SQLMultiQueryResult( 2, value );
        return r;
    }

    public virtual bool isConnectionError()
    {
        bool b = variant==0;
        return b;
    }

    public virtual bool isSqlError()
    {
        bool b = variant==1;
        return b;
    }
    public virtual elmevio.odl.intf.types.datatypes.SqlErrorInfo asSqlError()
    {
        // Calling asSqlError on a data or connectionError result fails this check instead of
        // returning a wrong cast.
        SchemaException.ensure( this.isSqlError() );
        elmevio.odl.intf.types.datatypes.SqlErrorInfo r = (elmevio.odl.intf.types.datatypes.SqlErrorInfo) value;
        return r;
    }

    public virtual bool isData()
    {
        bool b = variant==2;
        return b;
    }
    public virtual SqlRowsetArray asData()
    {
        SchemaException.ensure( this.isData() );
        // The cast is valid because createData is the only source of variant 2 and takes only an
        // SqlRowsetArray.
        SqlRowsetArray r = (SqlRowsetArray) value;
        return r;
    }

    /// <summary>
    /// Checks that the variant is one of the three known cases and throws Err.errM otherwise. None
    /// of the factories here create a fourth case.
    /// </summary>
    public virtual void match()
    {
        if( this.isConnectionError() )
        {
        }
        else if( this.isSqlError() )
        {
        }
        else if( this.isData() )
        {
        }
        else
        {
            throw Err.errM( this );
        };
    }

    /// <summary>
    /// Like match, except that the payload cases also call their accessor. The returned values are
    /// discarded, so only the checks run.
    /// </summary>
    public virtual void matchUnpack()
    {
        if( this.isConnectionError() )
        {
        }
        else if( this.isSqlError() )
        {
            this.asSqlError();
        }
        else if( this.isData() )
        {
            this.asData();
        }
        else
        {
            throw Err.errM( this );
        };
    }

    public override String ToString()
    {
        string r;

        if( this.isConnectionError() )
        {
            r = "connectionError";
        }
        else if( this.isSqlError() )
        {
            // Renders as sqlError( followed by the payload's ToString and ).
            r = "sqlError(" + this.asSqlError() + ")";
        }
        else if( this.isData() )
        {
            r = "data(" + this.asData() + ")";
        }
        else
        {
            throw SchemaException.err();
        };
        return r;
    }

    public virtual bool eq(SQLMultiQueryResult obj)
    {
        bool r;
        if( obj==null )
        {
            r = false;
        }
        else if( this==obj )
        {
            r = true;
        }
        else
        {
            // Two distinct instances match when their variants agree and their payloads are equal
            // by Equals. For two connectionError values both payloads are null.
            r = (variant==obj.variant &&
            (value==null ? obj.value==null : obj.value!=null && value.Equals(obj.value)));
        };

        return r;
    }

    public override bool Equals(object obj)
    {
        // A null or foreign-typed argument fails the is test, so eq only ever sees an
        // SQLMultiQueryResult.
        bool r = (obj is SQLMultiQueryResult) &&
            this.eq( (SQLMultiQueryResult)
                     (obj) );
        return r;
    }

    public override int GetHashCode()
    {
        if( hash==0 )
        {
            // Per-variant seed: connectionError 1601, sqlError 1523, data 1447, from
            // variant*(variant-79)+1601.
            int h = variant*(variant-79)+1601;

            // For a payload case, the payload's hash is XORed into the seed. connectionError uses
            // TYPE_HASH instead.
            if( value!=null )
                h = h ^ ( value is String ?
                          StringImpl.hashCode((String)value) :
                          value.GetHashCode() );
            else
                h = h ^ TYPE_HASH;

            // Keeps 0 free as the "not computed" marker by storing TYPE_HASH when the computed
            // hash is 0.
            hash = h!=0 ? h : TYPE_HASH;
        };
        return this.hash;
    }

    [JavaFlags(4227076)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public new virtual object MemberwiseClone()
    {
        // The result of ObjectImpl.clone(this) is discarded. The copy returned is the shallow one
        // from base.MemberwiseClone.
        ObjectImpl.clone(this);

        return base.MemberwiseClone();
    }
}
}
