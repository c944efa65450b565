/*
 * Represents an aggregate kind as an integer tag fixed at construction. The private constructor is
 * called only from the eight static fields, so every create method returns one of those shared
 * objects and callers never build their own. The is tests, match, ToString, eq and GetHashCode all
 * read nothing but variant, so two instances with the same tag behave alike, including a copy made
 * by MemberwiseClone. Adding a kind means adding a constant, a create method, an is test, a match
 * clause and a ToString branch together.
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
/// Closed set of eight aggregate kinds: 0 sum, 1 avg, 2 count, 3 max, 4 min, 5 sumDistinct, 6
/// avgDistinct and 7 countDistinct. Instances carry no payload, so the create methods hand out
/// shared constants.
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class SqlAggrKind : ImmObject
{
    /// <summary>
    /// XORed into every hash. SqlArithOp uses the same seed formula with a different constant, so a
    /// sum and an add with tag 0 still hash differently.
    /// </summary>
    private const int TYPE_HASH = 107692691;
    /// <summary>
    /// Static initializers finish before any create method can return, so the create methods never
    /// hand out null.
    /// </summary>
    private static readonly SqlAggrKind CONST_SUM = new SqlAggrKind(0);
    private static readonly SqlAggrKind CONST_AVG = new SqlAggrKind(1);
    private static readonly SqlAggrKind CONST_COUNT = new SqlAggrKind(2);
    private static readonly SqlAggrKind CONST_MAX = new SqlAggrKind(3);
    private static readonly SqlAggrKind CONST_MIN = new SqlAggrKind(4);
    private static readonly SqlAggrKind CONST_SUMDISTINCT = new SqlAggrKind(5);
    private static readonly SqlAggrKind CONST_AVGDISTINCT = new SqlAggrKind(6);
    private static readonly SqlAggrKind CONST_COUNTDISTINCT = new SqlAggrKind(7);
    /// <summary>
    /// The only state. Being readonly, a kind cannot change after construction, which lets one
    /// object be shared by all callers.
    /// </summary>
    private readonly int variant;
    
    private SqlAggrKind(int variant)
    {
        this.variant = variant;
    }

    /// <summary>
    /// Each call returns the same object, so two sums from here are also reference-equal, but eq
    /// does not depend on that.
    /// </summary>
    public static SqlAggrKind createSum()
    {
        SqlAggrKind result = CONST_SUM;
        return result;
    }
    
    public static SqlAggrKind createAvg()
    {
        SqlAggrKind result = CONST_AVG;
        return result;
    }
    
    public static SqlAggrKind createCount()
    {
        SqlAggrKind result = CONST_COUNT;
        return result;
    }
    
    public static SqlAggrKind createMax()
    {
        SqlAggrKind result = CONST_MAX;
        return result;
    }
    
    public static SqlAggrKind createMin()
    {
        SqlAggrKind result = CONST_MIN;
        return result;
    }
    
    public static SqlAggrKind createSumDistinct()
    {
        SqlAggrKind result = CONST_SUMDISTINCT;
        return result;
    }
    
    public static SqlAggrKind createAvgDistinct()
    {
        SqlAggrKind result = CONST_AVGDISTINCT;
        return result;
    }
    
    public static SqlAggrKind createCountDistinct()
    {
        SqlAggrKind result = CONST_COUNTDISTINCT;
        return result;
    }
    
    /// <summary>
    /// Throws for any variant outside 0 to 7.
    /// </summary>
    public virtual void match()
    {
        // The && chain stops at the first test that holds, so for a valid kind match returns with
        // no effect.
        if (!this.isSum()
            && !this.isAvg()
            && !this.isCount()
            && !this.isMax()
            && !this.isMin()
            && !this.isSumDistinct()
            && !this.isAvgDistinct()
            && !this.isCountDistinct())
        {
            throw Err.errM((System.Object) this);
        }
    }
    
    /// <summary>
    /// Written as an if/else, but it gives the same answer as variant == 0 in the style of the
    /// other is tests.
    /// </summary>
    public virtual bool isSum()
    {
        bool result;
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
    
    public virtual bool isAvg()
    {
        var result = ((this.variant == 1) ? true : false);
        return result;
    }
    
    public virtual bool isCount()
    {
        var result = ((this.variant == 2) ? true : false);
        return result;
    }
    
    public virtual bool isMax()
    {
        var result = ((this.variant == 3) ? true : false);
        return result;
    }
    
    public virtual bool isMin()
    {
        var result = ((this.variant == 4) ? true : false);
        return result;
    }
    
    public virtual bool isSumDistinct()
    {
        var result = ((this.variant == 5) ? true : false);
        return result;
    }
    
    public virtual bool isAvgDistinct()
    {
        var result = ((this.variant == 6) ? true : false);
        return result;
    }
    
    public virtual bool isCountDistinct()
    {
        var result = ((this.variant == 7) ? true : false);
        return result;
    }
    
    /// <summary>
    /// Names follow the variant order. An unknown variant throws instead of printing.
    /// </summary>
    public override string ToString()
    {
        string result;
        // Tests run in variant order and the first true one decides. Tags are exclusive, so for a
        // valid kind exactly one branch applies.
        if (this.isSum())
        {
            result = "sum";
        }
        else if (this.isAvg())
        {
            result = "avg";
        }
        else if (this.isCount())
        {
            result = "count";
        }
        else if (this.isMax())
        {
            result = "max";
        }
        else if (this.isMin())
        {
            result = "min";
        }
        else if (this.isSumDistinct())
        {
            result = "sumDistinct";
        }
        else if (this.isAvgDistinct())
        {
            result = "avgDistinct";
        }
        else if (this.isCountDistinct())
        {
            result = "countDistinct";
        }
        else
        {
            throw SchemaException.err();
        }
        return result;
    }
    
    /// <summary>
    /// Compares variant numbers, not references, so a clone equals its shared constant.
    /// </summary>
    public virtual bool eq(SqlAggrKind obj)
    {
        // There is no identity shortcut, and a null argument gives false instead of throwing.
        bool result;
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
        // The type test rejects null and other classes, so a SqlArithOp whose variant is also 2
        // never equals count.
        if (!(obj is SqlAggrKind) || !this.eq((SqlAggrKind) obj))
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
    /// Both Equals and this method depend only on variant, so kinds that are equal always hash
    /// alike.
    /// </summary>
    public override int GetHashCode()
    {
        // Precedence makes this (v * (v - 79) + 1601) ^ TYPE_HASH. The seeds for 0 to 7 are 1601,
        // 1523, 1447, 1373, 1301, 1231, 1163 and 1097. All differ, so every kind gets its own
        // hash. It is recomputed on each call because there is no hash field.
        var result = this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
        return result;
    }
    
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227076)]
    public virtual System.Object MemberwiseClone()
    {
        // The returned object comes from base.MemberwiseClone, a shallow copy that keeps variant,
        // so it is a new object that still eq's its constant.
        ObjectImpl.clone(this);
        System.Object result = base.MemberwiseClone();
        return result;
    }
}
}
