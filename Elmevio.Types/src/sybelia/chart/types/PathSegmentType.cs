/*
 * Represents four path segment kinds as an int variant on an immutable object. The private
 * constructor runs only in the static initializer, so exactly four instances exist, with variants
 * 0 to 3. Each create method returns one of these shared instances. The is-tests, match and
 * ToString all branch on the variant, and eq compares variants only.
 */
namespace elmevio.sybelia.chart.types
{
    using System;

    using com.ms.vjsharp.cor;
    using schema.runtime.datatypes;
    using ocean.common;
    using schema.runtime.err;
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class PathSegmentType : ImmObject {

    private const int TYPE_HASH = 130167688;

    private static readonly PathSegmentType CONST_SEGMOVETO;

    private static readonly PathSegmentType CONST_SEGLINETO;

    private static readonly PathSegmentType CONST_SEGCUBICTO;

    private static readonly PathSegmentType CONST_SEGCLOSE;

    private readonly int variant;
    /// <summary>
    /// Runs once to build the only four instances; since every create call returns one of them, two
    /// equal values are also the same reference.
    /// </summary>
    static PathSegmentType()
    {
        CONST_SEGMOVETO = new PathSegmentType(0);
        CONST_SEGLINETO = new PathSegmentType(1);
        CONST_SEGCUBICTO = new PathSegmentType(2);
        CONST_SEGCLOSE = new PathSegmentType(3);
    }

    private PathSegmentType(int variant)
    {
        this.variant = variant;
    }

    /// <summary>
    /// Returns the shared instance with variant 0 instead of allocating; the other create methods
    /// likewise return variants 1, 2 and 3.
    /// </summary>
    public static PathSegmentType createSegMoveTo()
    {
        PathSegmentType res;
        
        res = CONST_SEGMOVETO;
        return res;
    }

    public static PathSegmentType createSegLineTo()
    {
        PathSegmentType res;
        
        res = CONST_SEGLINETO;
        return res;
    }

    public static PathSegmentType createSegCubicTo()
    {
        PathSegmentType res;
        
        res = CONST_SEGCUBICTO;
        return res;
    }

    public static PathSegmentType createSegClose()
    {
        PathSegmentType res;
        
        res = CONST_SEGCLOSE;
        return res;
    }

    /// <summary>
    /// Tests the variants in order. The else branch raises Err.errM and is reached only for a
    /// variant outside 0 to 3, which the static initializer never creates.
    /// </summary>
    public virtual void match()
    {
        if (isSegMoveTo())
        {
        }
        else if (isSegLineTo())
        {
        }
        else if (isSegCubicTo())
        {
        }
        else if (isSegClose())
        {
        }
        else
        {
            throw Err.errM(this);
        }
    }

    public virtual bool isSegMoveTo()
    {
        bool res;
        
        res = variant == 0;
        return res;
    }

    public virtual bool isSegLineTo()
    {
        bool res;
        
        res = variant == 1;
        return res;
    }

    public virtual bool isSegCubicTo()
    {
        bool res;
        
        res = variant == 2;
        return res;
    }

    public virtual bool isSegClose()
    {
        bool res;
        
        res = variant == 3;
        return res;
    }

    public override String ToString()
    {
        String res;
        
        // Maps variants 0 to 3 to their names; the throwing branch is reachable only through an
        // unknown variant, just as in match.
        if (isSegMoveTo())
        {
            res = "segMoveTo";
        }
        else if (isSegLineTo())
        {
            res = "segLineTo";
        }
        else if (isSegCubicTo())
        {
            res = "segCubicTo";
        }
        else if (isSegClose())
        {
            res = "segClose";
        }
        else
        {
            throw SchemaException.err();
        }
        return res;
    }

    public virtual bool eq(PathSegmentType obj)
    {
        bool res;

        // Null is unequal; otherwise only the variant is compared, with no reference check needed.
        if (obj == null) return false;

        res = variant == obj.variant;
        return res;
    }

    public override bool Equals(Object obj)
    {
        bool res;
        
        res = obj is PathSegmentType && eq((PathSegmentType)obj);
        return res;
    }

    public override int GetHashCode()
    {
        int res;

        // Variant 0 gives 0 * (0 - 79) + 1601 = 1601, and variants 1, 2 and 3 give 1523, 1447 and
        // 1373. The four values are distinct before the XOR with TYPE_HASH, so the four instances
        // get four different hash codes.
        res = (variant * (variant - 79) + 1601) ^ TYPE_HASH;
        return res;
    }

}

}
