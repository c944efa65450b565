/*

    SQLProcQuerySimpleResult :=
        connectionError | sqlError(SqlErrorInfo) | data(SqlRowsetWithMetadata) | noSql.

    public static SQLProcQuerySimpleResult
        mkData( ColsMetadata colsMetadata,
                SqlRowset    rowset );            // (static method)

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
/// Immutable tagged union with four cases: connectionError, sqlError with an SqlErrorInfo, data
/// with an SqlRowsetWithMetadata, and noSql. The two payload-less cases are shared constants. The
/// payload cases go through createSqlError, createData or the mkData helper.
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class SQLProcQuerySimpleResult : ImmObject
{
    /// <summary>
    /// XORed into the hash of the payload-less cases, and stored instead of a computed zero hash.
    /// </summary>
    private const int TYPE_HASH = 2078167955;
    /// <summary>
    /// Lazily computed hash. Zero means not computed.
    /// </summary>
    private int hash = 0;

    // Private constructor to define a constant.
    // The constant is made accessible through a static method accessor.
    private static readonly SQLProcQuerySimpleResult
        CONST_CONNECTIONERROR = new SQLProcQuerySimpleResult(0);
    /// <summary>
    /// Shared noSql instance. Together with CONST_CONNECTIONERROR, these are the only instances
    /// whose value is null.
    /// </summary>
    private static readonly SQLProcQuerySimpleResult
        CONST_NOSQL = new SQLProcQuerySimpleResult(3);

    /// <summary>
    /// 0 is connectionError, 1 is sqlError, 2 is data and 3 is noSql.
    /// </summary>
    private readonly int variant;  // 0..3
    /// <summary>
    /// Null for variants 0 and 3. Variants 1 and 2 always carry a value.
    /// </summary>
    private readonly object value;  // connectionError | sqlError | data | noSql

    /// <summary>
    /// Built only for the connectionError and noSql constants, the instances with a null value.
    /// </summary>
    private SQLProcQuerySimpleResult(
                int variant)
    {
        this.variant = variant;
        this.value = null;
    }

    private SQLProcQuerySimpleResult(
                int variant,
                object value)
    {
        // A null payload for sqlError or data is rejected here.
        SchemaException.ensure( value!=null );

        this.variant = variant;
        this.value = value;
    }

    public static SQLProcQuerySimpleResult createConnectionError()
    {
        // One shared instance, so repeated connectionError results are the same object.
        SQLProcQuerySimpleResult r = CONST_CONNECTIONERROR;
        return r;
    }

    /// <summary>
    /// The label TableExecutor reads as a procedure call that produced no SQL.
    /// </summary>
    public static SQLProcQuerySimpleResult createNoSql()
    {
        // Always the same constant, so noSql results compare equal by reference.
        SQLProcQuerySimpleResult r = CONST_NOSQL;
        return r;
    }

    public static SQLProcQuerySimpleResult createSqlError(
            elmevio.odl.intf.types.datatypes.SqlErrorInfo
                                        value)
    {
        SQLProcQuerySimpleResult r =
        new SQLProcQuerySimpleResult( 1, value );
        return r;
    }

    public static SQLProcQuerySimpleResult createData(
            SqlRowsetWithMetadata value)
    {
        // Any SqlRowsetWithMetadata becomes a data result. mkData also ends up here.
        SQLProcQuerySimpleResult r =
        new SQLProcQuerySimpleResult( 2, value );
        return r;
    }

    public static SQLProcQuerySimpleResult mkData(
        ColsMetadata    colsMetadata,
        SqlRowset       rowset)
    {
        // Pairs the metadata and rowset through SqlRowsetWithMetadata.create, then wraps the pair
        // with createData. If the combined value is null, the payload constructor rejects it.
        SQLProcQuerySimpleResult r = createData(
            SqlRowsetWithMetadata.create( colsMetadata, rowset ) );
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
        // Only variant 1 passes, so noSql, data and connectionError all fail here.
        SchemaException.ensure( this.isSqlError() );
        elmevio.odl.intf.types.datatypes.SqlErrorInfo r = (elmevio.odl.intf.types.datatypes.SqlErrorInfo) value;
        return r;
    }

    public virtual bool isData()
    {
        bool b = variant==2;
        return b;
    }

    public virtual bool isNoSql()
    {
        // noSql has no as accessor, because it carries no payload.
        bool b = variant==3;
        return b;
    }
    public virtual SqlRowsetWithMetadata asData()
    {
        SchemaException.ensure( this.isData() );
        // The cast matches what createData accepts.
        SqlRowsetWithMetadata r = (SqlRowsetWithMetadata) value;
        return r;
    }

    /// <summary>
    /// Each of the four known variants passes silently. Any other variant number throws Err.errM.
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
        else if( this.isNoSql() )
        {
        }
        else
        {
            throw Err.errM( this );
        };
    }

    /// <summary>
    /// The payload cases call their accessor and discard the result. connectionError and noSql have
    /// nothing to unpack.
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
        else if( this.isNoSql() )
        {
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
            r = "sqlError(" + this.asSqlError() + ")";
        }
        else if( this.isData() )
        {
            r = "data(" + this.asData() + ")";
        }
        else if( this.isNoSql() )
        {
            // noSql prints as its bare label, like connectionError, since neither has a payload.
            r = "noSql";
        }
        else
        {
            throw SchemaException.err();
        };
        return r;
    }

    public virtual bool eq(SQLProcQuerySimpleResult obj)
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
            // A null value on both sides happens only for connectionError and noSql. Otherwise the payload's
            // Equals decides.
            r = (variant==obj.variant &&
            (value==null ? obj.value==null : obj.value!=null && value.Equals(obj.value)));
        };

        return r;
    }

    public override bool Equals(object obj)
    {
        bool r = (obj is SQLProcQuerySimpleResult) &&
            this.eq( (SQLProcQuerySimpleResult)
                     (obj) );
        return r;
    }

    public override int GetHashCode()
    {
        if( hash==0 )
        {
            // Variant 3 seeds 3*(3-79)+1601 = 1373, and variant 0 seeds 1601. Both XOR in
            // TYPE_HASH, so connectionError and noSql still hash differently.
            int h = variant*(variant-79)+1601;

            // Payload cases mix in the payload's hash. StringImpl.hashCode is used when the
            // payload is a String.
            if( value!=null )
                h = h ^ ( value is String ?
                          StringImpl.hashCode((String)value) :
                          value.GetHashCode() );
            else
                h = h ^ TYPE_HASH;

            // A computed 0 is stored as TYPE_HASH so the cache is not recomputed on every call.
            hash = h!=0 ? h : TYPE_HASH;
        };
        return this.hash;
    }

    [JavaFlags(4227076)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public new virtual object MemberwiseClone()
    {
        // The result of ObjectImpl.clone(this) is dropped. The shallow copy comes from
        // base.MemberwiseClone.
        ObjectImpl.clone(this);

        return base.MemberwiseClone();
    }
}
}
