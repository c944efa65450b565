/*

    SQLProcQueryResult :=
        connectionError | sqlError(SqlErrorInfo) | data(SqlRowsetWithMetaArray).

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
/// Immutable tagged union for the result of a procedure query: connectionError, sqlError with an
/// SqlErrorInfo, or data with an SqlRowsetWithMetaArray. Only the static factories construct it.
/// Each as accessor throws through SchemaException unless its is test holds.
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class SQLProcQueryResult : ImmObject
{
    /// <summary>
    /// Stands in for the missing payload hash of connectionError, and replaces a computed hash of
    /// zero.
    /// </summary>
    private const int TYPE_HASH = 1541992001;
    /// <summary>
    /// Cache for GetHashCode. 0 means the hash has not been worked out yet.
    /// </summary>
    private int hash = 0;

    // Private constructor to define a constant.
    // The constant is made accessible through a static method accessor.
    private static readonly SQLProcQueryResult
        CONST_CONNECTIONERROR = new SQLProcQueryResult(0);

    /// <summary>
    /// 0 is connectionError, 1 is sqlError and 2 is data.
    /// </summary>
    private readonly int variant;  // 0..2
    /// <summary>
    /// Stays null only for connectionError. The payload cases are guaranteed non-null by the second
    /// constructor.
    /// </summary>
    private readonly object value;  // connectionError | sqlError | data

    private SQLProcQueryResult(
                int variant)
    {
        this.variant = variant;
        this.value = null;
    }

    private SQLProcQueryResult(
                int variant,
                object value)
    {
        // Rejects a null payload from either createSqlError or createData.
        SchemaException.ensure( value!=null );

        this.variant = variant;
        this.value = value;
    }

    public static SQLProcQueryResult createConnectionError()
    {
        // The same cached instance is handed out on every call, so identity comparison works for
        // this case.
        SQLProcQueryResult r = CONST_CONNECTIONERROR;
        return r;
    }

    public static SQLProcQueryResult createSqlError(
            elmevio.odl.intf.types.datatypes.SqlErrorInfo
                                        value)
    {
        SQLProcQueryResult r =
        new SQLProcQueryResult( 1, value );
        return r;
    }

    public static SQLProcQueryResult createData(
            SqlRowsetWithMetaArray value)
    {
        SQLProcQueryResult r =
        new SQLProcQueryResult( 2, value );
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
        // Guards against reading the payload of a data or connectionError result as an error.
        SchemaException.ensure( this.isSqlError() );
        elmevio.odl.intf.types.datatypes.SqlErrorInfo r = (elmevio.odl.intf.types.datatypes.SqlErrorInfo) value;
        return r;
    }

    public virtual bool isData()
    {
        bool b = variant==2;
        return b;
    }
    public virtual SqlRowsetWithMetaArray asData()
    {
        SchemaException.ensure( this.isData() );
        // The cast is safe after the check, since only createData makes variant 2 and it accepts
        // only an SqlRowsetWithMetaArray.
        SqlRowsetWithMetaArray r = (SqlRowsetWithMetaArray) value;
        return r;
    }

    /// <summary>
    /// Confirms the variant is one of the three cases and throws Err.errM for anything else. The
    /// branches themselves have no body.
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
    /// For sqlError and data, calls the accessor and drops its result, so its check and cast run.
    /// connectionError has nothing to unpack.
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
            r = "sqlError(" + this.asSqlError() + ")";
        }
        else if( this.isData() )
        {
            // Renders as data( followed by the payload's ToString and ).
            r = "data(" + this.asData() + ")";
        }
        else
        {
            throw SchemaException.err();
        };
        return r;
    }

    public virtual bool eq(SQLProcQueryResult obj)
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
            // The variants must match, and then both payloads must be null or equal by Equals.
            r = (variant==obj.variant &&
            (value==null ? obj.value==null : obj.value!=null && value.Equals(obj.value)));
        };

        return r;
    }

    public override bool Equals(object obj)
    {
        // A null or an object of another type fails the is test before eq runs.
        bool r = (obj is SQLProcQueryResult) &&
            this.eq( (SQLProcQueryResult)
                     (obj) );
        return r;
    }

    public override int GetHashCode()
    {
        if( hash==0 )
        {
            // Gives seeds 1601, 1523 and 1447 for variants 0, 1 and 2, so equal payload hashes
            // under different variants still differ.
            int h = variant*(variant-79)+1601;

            if( value!=null )
                h = h ^ ( value is String ?
                          StringImpl.hashCode((String)value) :
                          value.GetHashCode() );
            else
                h = h ^ TYPE_HASH;

            // TYPE_HASH replaces a computed 0 so that the cache test above stays meaningful.
            hash = h!=0 ? h : TYPE_HASH;
        };
        return this.hash;
    }

    [JavaFlags(4227076)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public new virtual object MemberwiseClone()
    {
        // ObjectImpl.clone runs first and its result is ignored. The caller gets
        // base.MemberwiseClone's shallow copy.
        ObjectImpl.clone(this);

        return base.MemberwiseClone();
    }
}
}
