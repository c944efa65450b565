/*
 * Models an optional RSLinePtr as a tagged value: variant 0 carries a line pointer in value, and
 * variant 1 is the empty case with value null. The none case is a single shared instance. The line
 * case is built through createLine or mkLine, which go through the constructor that refuses a null
 * value. Callers test with isLine or isNone before calling asLine, because asLine checks the
 * variant first. Equality compares the variant and then the stored value through Equals, and the
 * hash is cached as in the sibling value types.
 */
#pragma warning disable 108 // suppress "member hides inherited member" warning because the Java compiler does not generate "new" modifiers
using System;
using java.lang;
using schema.runtime.datatypes;
namespace elmevio.reportschema {
public class RSLinePtrOption:ImmObject
{
    private const int TYPE_HASH = -665684306;
    private int hash;
    /// <summary>
    /// Shared none instance. createNone always returns this same object, so two none options also
    /// match by reference in eq.
    /// </summary>
    private readonly static RSLinePtrOption CONST_NONE = new RSLinePtrOption(1);
    /// <summary>
    /// 0 for line and 1 for none. isLine, isNone, match, matchUnpack and ToString all branch on it.
    /// </summary>
    private readonly System.Int32 variant;
    private readonly System.Object value;
    private RSLinePtrOption(System.Int32 variant)
    {
        this.hash=0;
        this.variant=variant;
        this.value=null;
    }
    
    private RSLinePtrOption(System.Int32 variant,System.Object value)
    {
        this.hash=0;
        // A line variant must carry a value, so createLine(null) is reported here.
        schema.runtime.err.SchemaException.ensure(value!=null);
        this.variant=variant;
        this.value=value;
    }
    
    public static RSLinePtrOption createLine(RSLinePtr value)
    {
        RSLinePtrOption result=new RSLinePtrOption(0,value);
        return result;
        
    }
    public static RSLinePtrOption createNone()
    {
        RSLinePtrOption result=RSLinePtrOption.CONST_NONE;
        return result;
        
    }
    /// <summary>
    /// Shortcut that builds the RSLinePtr first, so RSLinePtr.create catches a null line before the
    /// option is made.
    /// </summary>
    public static RSLinePtrOption mkLine(System.Int32 pos,LineType line)
    {
        RSLinePtrOption result=RSLinePtrOption.createLine(RSLinePtr.create(pos,line));
        return result;
        
    }
    public virtual System.Boolean isLine()
    {
        System.Boolean result=this.variant==0;
        return result;
        
    }
    public virtual RSLinePtr asLine()
    {
        // Calling asLine on the none case fails this check instead of returning null.
        schema.runtime.err.SchemaException.ensure(isLine());
        RSLinePtr result=(RSLinePtr)this.value;
        return result;
        
    }
    public virtual System.Boolean isNone()
    {
        System.Boolean result=this.variant==1;
        return result;
        
    }
    /// <summary>
    /// Checks that the variant is one of the two known ones, and any other value throws through
    /// Err.errM.
    /// </summary>
    public virtual void match()
    {
        if(isLine())
        {
        }
        else
        {
            if(isNone())
            {
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }
    }
    public virtual void matchUnpack()
    {
        if(isLine())
        {
            RSLinePtr line=this.asLine();
        }
        else
        {
            if(isNone())
            {
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }
    }
    public override System.String ToString()
    {
        System.String result;
        if(isLine())
        {
            result="line("+this.asLine()+")";
        }
        else
        {
            if(isNone())
            {
                result="none";
            }
            else
            {
                throw schema.runtime.err.SchemaException.err();
            }
        }
        return result;
        
    }
    public virtual System.Boolean eq(RSLinePtrOption obj)
    {
        System.Boolean result;
        if(obj==null)
        {
            result=false;
        }
        else
        {
            // Matches on the same reference, or on the same variant with equal values. Two none
            // options both hold null, so they match.
            if((this==obj||(this.variant==obj.variant&&(this.value==null?obj.value==null:(obj.value!=null&&this.value.Equals(obj.value))))))
            {
                result=true;
            }
            else
            {
                result=false;
            }
        }
        return result;
        
    }
    public override System.Boolean Equals(System.Object obj)
    {
        System.Boolean result=((obj is RSLinePtrOption)&&eq((RSLinePtrOption)obj));
        return result;
        
    }
    public override System.Int32 GetHashCode()
    {
        if(this.hash==0)
        {
            // The starting value depends on the variant: line gives 0*(0-79)+0x641 = 1601, and
            // none gives 1*(1-79)+1601 = 1523.
            this.hash=this.variant*(this.variant-79)+0x641;
            if(this.value!=null)
            {
                // Strings are hashed through StringImpl.hashCode and any other value through its
                // own GetHashCode, which for a line is the RSLinePtr hash.
                this.hash^=(!(this.value is System.String)?this.value.GetHashCode():com.ms.vjsharp.lang.StringImpl.hashCode((System.String)this.value));
            }
            else
            {
                // The none case has no value, so TYPE_HASH is mixed in instead, giving 1523 ^
                // TYPE_HASH.
                this.hash^=TYPE_HASH;
            }
            this.hash=(this.hash==0?TYPE_HASH:this.hash);
        }
        System.Int32 result=this.hash;
        return result;
        
    }
    
}
}
