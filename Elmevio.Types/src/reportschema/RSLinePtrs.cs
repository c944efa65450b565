/*
 * Immutable list of RSLinePtr values backed by an ObjectArray. Each change method returns a new
 * wrapper around the array that the matching ObjectArray call returns, and the receiver stays as
 * it was. Comparison, size, find and the hash are delegated to that array.
 */
#pragma warning disable 108 // suppress "member hides inherited member" warning because the Java compiler does not generate "new" modifiers
using System;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
namespace elmevio.reportschema {
public class RSLinePtrs:ImmObject
{
    /// <summary>
    /// Shared empty instance, reusable because no method changes a list in place.
    /// </summary>
    public static readonly RSLinePtrs EMPTY = new RSLinePtrs();
    private readonly ObjectArray arr;
    private RSLinePtrs(ObjectArray arr)
    {
        this.arr=arr;
    }
    
    public RSLinePtrs():this(ObjectArray.ZERO)
    {
    }
    
    public virtual System.Boolean eq(RSLinePtrs obj)
    {
        // There is no null test on obj, so eq(null) throws, while Equals(null) returns false
        // because the is-check fails first.
        System.Boolean result=this.arr.Equals(obj.arr);
        return result;
        
    }
    public override System.Boolean Equals(System.Object obj)
    {
        System.Boolean result=((obj is RSLinePtrs)&&eq((RSLinePtrs)obj));
        return result;
        
    }
    public virtual System.Int32 size()
    {
        System.Int32 result=this.arr.size();
        return result;
        
    }
    public virtual RSLinePtrs add(RSLinePtr elem)
    {
        // Null elements are refused before the array sees them, so every element added through
        // add, put or insert is non-null.
        schema.runtime.err.SchemaException.ensure(elem!=null);
        RSLinePtrs result=new RSLinePtrs(this.arr.add(elem));
        return result;
        
    }
    public virtual RSLinePtrs put(System.Int32 i,RSLinePtr elem)
    {
        schema.runtime.err.SchemaException.ensure(elem!=null);
        RSLinePtrs result=new RSLinePtrs(this.arr.put(i,elem));
        return result;
        
    }
    public virtual RSLinePtrs insert(System.Int32 pos,RSLinePtr elem)
    {
        schema.runtime.err.SchemaException.ensure(elem!=null);
        RSLinePtrs result=new RSLinePtrs(this.arr.insert(pos,elem));
        return result;
        
    }
    public virtual RSLinePtrs remove(System.Int32 index)
    {
        RSLinePtrs result=new RSLinePtrs(this.arr.remove(index));
        return result;
        
    }
    public virtual RSLinePtrs move(System.Int32 oldpos,System.Int32 newpos)
    {
        RSLinePtrs result=new RSLinePtrs(this.arr.move(oldpos,newpos));
        return result;
        
    }
    /// <summary>
    /// Builds the result by repeated add, making one new list per element. Concatenating an empty
    /// list returns this instance unchanged, so [p].concat([]) is the same object as [p].
    /// </summary>
    public virtual RSLinePtrs concat(RSLinePtrs obj)
    {
        RSLinePtrs r=this;
        System.Int32 i;
        for(i=0;i<obj.size();i++)
        {
            r=r.add(obj.get(i));
        }
        return r;
        
    }
    public virtual RSLinePtr get(System.Int32 ix)
    {
        // Casts back to RSLinePtr, since the array stores plain objects.
        RSLinePtr result=(RSLinePtr)this.arr.get(ix);
        return result;
        
    }
    public virtual System.Int32 find(RSLinePtr elem)
    {
        System.Int32 result=this.arr.find(elem);
        return result;
        
    }
    public override System.String ToString()
    {
        StringBuffer s=new StringBuffer();
        s.append("[");
        // Each element prints with its own ToString, so a list holding one pointer at position 2
        // prints as [{pos=2, line=...}], with the line's text in place of the dots.
        for(System.Int32 i = 0; i<this.size(); i++)
        {
            s.append(this.get(i));
            if(i<this.size()-1)
            {
                s.append(", ");
            }
        }
        s.append("]");
        System.String result=s.ToString();
        return result;
        
    }
    public override System.Int32 GetHashCode()
    {
        System.Int32 result=this.arr.GetHashCode();
        return result;
        
    }
    
}
}
