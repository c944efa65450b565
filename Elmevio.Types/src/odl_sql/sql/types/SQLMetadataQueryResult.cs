/*

    SQLMetadataQueryResult :=
        connectionError | sqlError(SqlErrorInfo) | data(ColsMetadata).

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
/// Immutable tagged union for the result of a metadata query: variant picks the case and value
/// holds that case's payload. Both constructors are private, so only the static create factories
/// build instances. Callers test a case with an is method before calling the matching as method,
/// which repeats that test itself.
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class SQLMetadataQueryResult : ImmObject
{
    /// <summary>
    /// Used in GetHashCode in place of a payload hash for connectionError, and in place of a
    /// computed hash of zero.
    /// </summary>
    private const int TYPE_HASH = -1895998520;
    /// <summary>
    /// Cached hash code. 0 means not yet computed, so GetHashCode never stores 0 here.
    /// </summary>
    private int hash = 0;

    // Private constructor to define a constant.
    // The constant is made accessible through a static method accessor.
    private static readonly SQLMetadataQueryResult
        CONST_CONNECTIONERROR = new SQLMetadataQueryResult(0);

    /// <summary>
    /// 0 is connectionError, 1 is sqlError and 2 is data. Only the factories below set it.
    /// </summary>
    private readonly int variant;  // 0..2
    /// <summary>
    /// Null only for connectionError. The payload constructor rejects null, so sqlError and data
    /// always carry a value.
    /// </summary>
    private readonly object value;  // connectionError | sqlError | data

    private SQLMetadataQueryResult(
                int variant)
    {
        this.variant = variant;
        this.value = null;
    }

    private SQLMetadataQueryResult(
                int variant,
                object value)
    {
        // A null payload fails here through SchemaException; for example, createData(null) throws
        // instead of building a data result with no value.
        SchemaException.ensure( value!=null );

        this.variant = variant;
        this.value = value;
    }

    public static SQLMetadataQueryResult createConnectionError()
    {
        // Every call returns the same shared instance, so two connectionError results are one
        // object and eq returns true at its identity check.
        SQLMetadataQueryResult r = CONST_CONNECTIONERROR;
        return r;
    }

    public static SQLMetadataQueryResult createSqlError(
            elmevio.odl.intf.types.datatypes.SqlErrorInfo
                                        value)
    {
        SQLMetadataQueryResult r =
        new SQLMetadataQueryResult( 1, value );
        return r;
    }

    public static SQLMetadataQueryResult createData(
            ColsMetadata        value)
    {
        SQLMetadataQueryResult r =
        new SQLMetadataQueryResult( 2, value );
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
        SchemaException.ensure( this.isSqlError() );
        // The cast follows the variant check, so it reads the payload that createSqlError stored.
        elmevio.odl.intf.types.datatypes.SqlErrorInfo r = (elmevio.odl.intf.types.datatypes.SqlErrorInfo) value;
        return r;
    }

    public virtual bool isData()
    {
        bool b = variant==2;
        return b;
    }
    public virtual ColsMetadata asData()
    {
        SchemaException.ensure( this.isData() );
        // Reached only for variant 2, whose payload came in through createData as a ColsMetadata.
        ColsMetadata r = (ColsMetadata) value;
        return r;
    }

    /// <summary>
    /// Accepts each known variant and does nothing. It throws Err.errM for any other variant
    /// number, which none of the factories here produce.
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

    public virtual void matchUnpack()
    {
        if( this.isConnectionError() )
        {
        }
        else if( this.isSqlError() )
        {
            // The return value is dropped. The call only runs the accessor's variant check and
            // cast.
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
            // The payload's own ToString fills the parentheses.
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

    public virtual bool eq(SQLMetadataQueryResult obj)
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
            // Results are equal when they have the same variant and payloads that are equal by
            // Equals. For connectionError both payloads are null, so the variant test decides.
            r = (variant==obj.variant &&
            (value==null ? obj.value==null : obj.value!=null && value.Equals(obj.value)));
        };

        return r;
    }

    public override bool Equals(object obj)
    {
        // The is test is false for null, so Equals(null) returns false without calling eq.
        bool r = (obj is SQLMetadataQueryResult) &&
            this.eq( (SQLMetadataQueryResult)
                     (obj) );
        return r;
    }

    public override int GetHashCode()
    {
        if( hash==0 )
        {
            // Seed per variant: 0 gives 1601, 1 gives 1*(1-79)+1601 = 1523, and 2 gives
            // 2*(2-79)+1601 = 1447.
            int h = variant*(variant-79)+1601;

            // A String payload is hashed with StringImpl.hashCode and any other payload with its
            // own GetHashCode. connectionError has no payload, so TYPE_HASH is XORed in instead.
            if( value!=null )
                h = h ^ ( value is String ?
                          StringImpl.hashCode((String)value) :
                          value.GetHashCode() );
            else
                h = h ^ TYPE_HASH;

            // A result of 0 would read as "not computed" and be recalculated on every call, so
            // TYPE_HASH is stored in its place.
            hash = h!=0 ? h : TYPE_HASH;
        };
        return this.hash;
    }

    [JavaFlags(4227076)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public new virtual object MemberwiseClone()
    {
        // ObjectImpl.clone is called on this and its result is discarded. The returned object is
        // the shallow copy from base.MemberwiseClone. Declared new virtual, this method hides
        // Object.MemberwiseClone rather than overriding it.
        ObjectImpl.clone(this);

        return base.MemberwiseClone();
    }
}
}
