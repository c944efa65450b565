/*
 * Models an arithmetic operator as a fixed integer tag. The five static fields are the only
 * callers of the private constructor, so the create methods hand out shared objects. Every test,
 * printing, comparison and hash reads only variant. A new operator needs its constant, create
 * method, is test, match clause and ToString branch added together.
 */
using System;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.odl_sql.sql.types
{
/// <summary>
/// Closed set of five arithmetic operators: 0 add, 1 subtract, 2 multiply, 3 divide and 4 modulo.
/// Each create method returns a shared constant.
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class SqlArithOp : ImmObject
{
    /// <summary>
    /// A negative constant works like any other here, because it is only XORed into the seed.
    /// </summary>
    private const int TYPE_HASH = -1342239681;
    private static readonly SqlArithOp CONST_ADD = new SqlArithOp(0);
    private static readonly SqlArithOp CONST_SUBTRACT = new SqlArithOp(1);
    private static readonly SqlArithOp CONST_MULTIPLY = new SqlArithOp(2);
    private static readonly SqlArithOp CONST_DIVIDE = new SqlArithOp(3);
    private static readonly SqlArithOp CONST_MODULO = new SqlArithOp(4);
    /// <summary>
    /// Readonly, so an operator never changes after construction, and one shared object can serve
    /// every caller.
    /// </summary>
    private readonly int variant;
    
    /// <summary>
    /// Private, so instances come only from the static fields or from MemberwiseClone.
    /// </summary>
    private SqlArithOp(int variant)
    {
        this.variant = variant;
    }

    /// <summary>
    /// Every call returns the same object, so repeated calls are reference-equal.
    /// </summary>
    public static SqlArithOp createAdd()
    {
        SqlArithOp result = CONST_ADD;
        return result;
    }
    
    public static SqlArithOp createSubtract()
    {
        SqlArithOp result = CONST_SUBTRACT;
        return result;
    }
    
    public static SqlArithOp createMultiply()
    {
        SqlArithOp result = CONST_MULTIPLY;
        return result;
    }
    
    public static SqlArithOp createDivide()
    {
        SqlArithOp result = CONST_DIVIDE;
        return result;
    }
    
    public static SqlArithOp createModulo()
    {
        SqlArithOp result = CONST_MODULO;
        return result;
    }
    
    /// <summary>
    /// Throws for any variant outside 0 to 4.
    /// </summary>
    public virtual void match()
    {
        // Short-circuits on the first test that holds. A valid operator passes without side
        // effects.
        if (!this.isAdd()
            && !this.isSubtract()
            && !this.isMultiply()
            && !this.isDivide()
            && !this.isModulo())
        {
            throw Err.errM((System.Object) this);
        }
    }
    
    public virtual bool isAdd()
    {
        bool result;
        // Same result as variant == 0, only written as an if/else.
        if (this.variant != 0)
        {
            result = false;
        }
        else
        {
            result = true;
        }
        return result;
    }
    
    public virtual bool isSubtract()
    {
        var result = ((this.variant == 1) ? true : false);
        return result;
    }
    
    public virtual bool isMultiply()
    {
        var result = ((this.variant == 2) ? true : false);
        return result;
    }
    
    public virtual bool isDivide()
    {
        var result = ((this.variant == 3) ? true : false);
        return result;
    }
    
    public virtual bool isModulo()
    {
        var result = ((this.variant == 4) ? true : false);
        return result;
    }
    
    /// <summary>
    /// An unknown variant throws rather than printing.
    /// </summary>
    public override string ToString()
    {
        string result;
        // The branches follow variant order, so divide (tag 3) is reached after three failed tests
        // and prints "divide".
        if (this.isAdd())
        {
            result = "add";
        }
        else if (this.isSubtract())
        {
            result = "subtract";
        }
        else if (this.isMultiply())
        {
            result = "multiply";
        }
        else if (this.isDivide())
        {
            result = "divide";
        }
        else if (this.isModulo())
        {
            result = "modulo";
        }
        else
        {
            throw SchemaException.err();
        }
        return result;
    }
    
    /// <summary>
    /// Equality is by variant, so any two instances of the same operator match regardless of
    /// identity.
    /// </summary>
    public virtual bool eq(SqlArithOp obj)
    {
        bool result;
        // Null gives false. Otherwise only the tags are compared, with no reference check first.
        if (obj == null)
        {
            result = false;
        }
        else
        {
            result = ((this.variant == obj.variant) ? true : false);
        }
        return result;
    }
    
    public override bool Equals(System.Object obj)
    {
        int equal;
        // Anything that is not a SqlArithOp fails the type test, so null, or a SqlAggrKind with
        // the same tag, compares unequal.
        if (!(obj is SqlArithOp) || !this.eq((SqlArithOp) obj))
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
    /// The value is recomputed on each call because there is no cached field, which is cheap since
    /// it uses only variant.
    /// </summary>
    public override int GetHashCode()
    {
        // Reads as (v * (v - 79) + 1601) ^ TYPE_HASH because + binds tighter than ^. The seeds for
        // 0 to 4 are 1601, 1523, 1447, 1373 and 1301, so the five operators get five distinct
        // hashes.
        var result = this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
        return result;
    }
    
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227076)]
    public virtual System.Object MemberwiseClone()
    {
        // The copy from base.MemberwiseClone keeps the same variant and therefore equals the
        // shared constant.
        ObjectImpl.clone(this);
        System.Object result = base.MemberwiseClone();
        return result;
    }
}
}
