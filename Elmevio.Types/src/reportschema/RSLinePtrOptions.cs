/*
 * Wraps an ObjectArray as an immutable list of RSLinePtrOption values. Every change method hands
 * the request to the array and wraps what comes back in a new list, so an existing list is not
 * altered. Equality, size, lookup and the hash all come from the underlying array. get casts each
 * element back to RSLinePtrOption.
 */
#pragma warning disable 108 // suppress "member hides inherited member" warning because the Java compiler does not generate "new" modifiers
using System;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
namespace elmevio.reportschema {
public class RSLinePtrOptions:ImmObject
{
    /// <summary>
    /// Shared empty list. The public constructor builds another empty list on ObjectArray.ZERO.
    /// </summary>
    public static readonly RSLinePtrOptions EMPTY = new RSLinePtrOptions();
    private readonly ObjectArray arr;
    private RSLinePtrOptions(ObjectArray arr)
    {
        this.arr=arr;
    }
    
    public RSLinePtrOptions():this(ObjectArray.ZERO)
    {
    }
    
    public virtual System.Boolean eq(RSLinePtrOptions obj)
    {
        // Reads obj.arr directly, so a null argument throws. Equals avoids that with its type
        // test.
        System.Boolean result=this.arr.Equals(obj.arr);
        return result;
        
    }
    public override System.Boolean Equals(System.Object obj)
    {
        System.Boolean result=((obj is RSLinePtrOptions)&&eq((RSLinePtrOptions)obj));
        return result;
        
    }
    public virtual System.Int32 size()
    {
        System.Int32 result=this.arr.size();
        return result;
        
    }
    /// <summary>
    /// add, put and insert refuse a null element. remove and move take only indices and leave range
    /// checks to ObjectArray.
    /// </summary>
    public virtual RSLinePtrOptions add(RSLinePtrOption elem)
    {
        schema.runtime.err.SchemaException.ensure(elem!=null);
        RSLinePtrOptions result=new RSLinePtrOptions(this.arr.add(elem));
        return result;
        
    }
    public virtual RSLinePtrOptions put(System.Int32 i,RSLinePtrOption elem)
    {
        schema.runtime.err.SchemaException.ensure(elem!=null);
        RSLinePtrOptions result=new RSLinePtrOptions(this.arr.put(i,elem));
        return result;
        
    }
    public virtual RSLinePtrOptions insert(System.Int32 pos,RSLinePtrOption elem)
    {
        schema.runtime.err.SchemaException.ensure(elem!=null);
        RSLinePtrOptions result=new RSLinePtrOptions(this.arr.insert(pos,elem));
        return result;
        
    }
    public virtual RSLinePtrOptions remove(System.Int32 index)
    {
        RSLinePtrOptions result=new RSLinePtrOptions(this.arr.remove(index));
        return result;
        
    }
    public virtual RSLinePtrOptions move(System.Int32 oldpos,System.Int32 newpos)
    {
        RSLinePtrOptions result=new RSLinePtrOptions(this.arr.move(oldpos,newpos));
        return result;
        
    }
    /// <summary>
    /// Appends obj's elements one at a time in order, so [a, b].concat([c]) gives [a, b, c]. With
    /// an empty obj the loop does not run and this same instance is returned. Passing the list
    /// itself doubles it, since obj is not changed by the adds.
    /// </summary>
    public virtual RSLinePtrOptions concat(RSLinePtrOptions obj)
    {
        RSLinePtrOptions r=this;
        System.Int32 i;
        for(i=0;i<obj.size();i++)
        {
            r=r.add(obj.get(i));
        }
        return r;
        
    }
    public virtual RSLinePtrOption get(System.Int32 ix)
    {
        RSLinePtrOption result=(RSLinePtrOption)this.arr.get(ix);
        return result;
        
    }
    public virtual System.Int32 find(RSLinePtrOption elem)
    {
        System.Int32 result=this.arr.find(elem);
        return result;
        
    }
    public override System.String ToString()
    {
        StringBuffer s=new StringBuffer();
        s.append("[");
        for(System.Int32 i = 0; i<this.size(); i++)
        {
            s.append(this.get(i));
            // The separator goes only between elements, so two elements print as [x, y] and an
            // empty list as [].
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
        // The hash comes entirely from the array, in line with eq, which also compares only the
        // arrays.
        System.Int32 result=this.arr.GetHashCode();
        return result;
        
    }
    
}
}
