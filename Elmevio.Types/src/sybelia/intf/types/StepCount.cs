/*
 * Holds the number of steps as an immutable two-case value: unknown, or known with an int boxed in
 * a java.lang.Integer. The unknown case is a single shared instance, and each known case allocates
 * a new object. asKnown unboxes the count and is valid only for known. Equality compares the
 * variant and the boxed value, and the hash code is computed once and then cached.
 */
using System;
using java.lang;
using com.ms.vjsharp.lang;

namespace elmevio.sybelia.intf.types
{


/// <summary> Class StepCount describes the number of steps to be performed.
/// </summary>

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class StepCount : schema.runtime.datatypes.ImmObject
{
    
                                                                private const int TYPE_HASH = -971974269;
    private  int hash;
    
    /// <summary>
    /// Shared unknown instance that createUnknown returns every time.
    /// </summary>
    private static readonly StepCount CONST_UNKNOWN;
    
    private readonly int variant;
    /// <summary>
    /// Null for unknown; a java.lang.Integer for known, which asKnown casts and unboxes.
    /// </summary>
    private readonly System.Object value;
    
    private StepCount(int variant):base()
    {
        hash = 0;
        this.variant = variant;
        this.value = null;
    }
    
    /// <summary>
    /// Rejects a null payload. createKnown always passes a new Integer, so this check never fails
    /// for counts built there.
    /// </summary>
    private StepCount(int variant,System.Object value):base()
    {
        hash = 0;
        schema.runtime.err.SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }
    
    public static StepCount createUnknown()
    {
        StepCount result = CONST_UNKNOWN;
        return result;
    }
    static StepCount()
    {
        CONST_UNKNOWN = new StepCount(0);
    }
    
    /// <summary>
    /// Any int is accepted, including zero or negative. The value is boxed so that it fits the
    /// generic value field.
    /// </summary>
    public static StepCount createKnown(int value)
    {
        StepCount result = new StepCount(1,new Integer(value));
        return result;
    }
    
    public virtual bool isUnknown()
    {
        bool result = variant == 0;
        return result;
    }
    
    public virtual bool isKnown()
    {
        bool result = variant == 1;
        return result;
    }
    
    /// <summary>
    /// Fails the ensure check on an unknown count. Otherwise it returns the int that was boxed, for
    /// example 10 for createKnown(10).
    /// </summary>
    public virtual int asKnown()
    {
        schema.runtime.err.SchemaException.ensure(isKnown());
        int result = ((Integer) value).intValue();
        return result;
    }
    
    public virtual void  match()
    {
        if (isUnknown())
        {
        }
        else if (isKnown())
        {
        }
        else
            throw ocean.common.Err.errM(this);
    }
    
    /// <summary>
    /// In the known case it also unboxes the count through asKnown and discards the result. Any
    /// variant other than 0 or 1 goes to Err.errM.
    /// </summary>
    public virtual void  matchUnpack()
    {
        if (isUnknown())
        {
        }
        else if (isKnown())
        {
            asKnown();
        }
        else
            throw ocean.common.Err.errM(this);
    }
    
    public override System.String ToString()
    {
        System.String result;
        if (isUnknown())
        {
            result = "unknown";
        }
        else if (isKnown())
        {
            // The nested buffer builds "known(" plus the number, and the outer one appends ")", so
            // createKnown(10) prints as "known(10)".
            result = new StringBuffer().append(new StringBuffer().append("known(").append(asKnown()).ToString()).append(")").ToString();
        }
        else
            throw schema.runtime.err.SchemaException.err();
        return result;
    }
    
    public virtual bool eq(StepCount obj)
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
            // Two known counts match when their boxed Integers are equal by value, so separately
            // created known(10) instances are equal. unknown only matches unknown.
            result = variant == obj.variant && (value == null?(obj.value == null):(obj.value != null && value.Equals(obj.value)));
        }
        return result;
    }
    
    public override bool Equals(System.Object obj)
    {
        bool result = obj is StepCount && eq((StepCount) obj);
        return result;
    }
    
    public override int GetHashCode()
    {
        int h;
        if (hash == 0)
        {
            // Starts at 1601 for unknown or 1523 for known. Unknown then XORs in TYPE_HASH, and
            // known XORs in the Integer's hash.
            h = variant * (variant - 79) + 1601;
            if (value != null)
            {
                System.Object val = value;
                h ^= (!(val is System.String))?value.GetHashCode():StringImpl.hashCode((System.String) val);
            }
            else
            {
                h ^= TYPE_HASH;
            }
            // A computed zero is replaced by TYPE_HASH so the zero sentinel keeps meaning "not
            // cached".
            hash = h != 0?h:TYPE_HASH;
        }
        int result = hash;
        return result;
    }
    
    [com.ms.vjsharp.cor.JavaFlags(4227076)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual System.Object MemberwiseClone()
    {
        // The copy made by base.MemberwiseClone shares the boxed Integer with the original.
        ObjectImpl.clone(this);
        System.Object result = base.MemberwiseClone();
        return result;
    }
}
}
