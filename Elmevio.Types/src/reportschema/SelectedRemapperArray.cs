/*
 * Immutable ordered list of SelectedRemapper entries stored in an ObjectArray. add, put, insert,
 * remove and move each pass the request to the array and wrap the array it returns in a new list,
 * so older lists stay as they were. Equality, hashing, size and find use the array's own methods.
 * get casts its result back to SelectedRemapper.
 */
#pragma warning disable 108 // suppress "member hides inherited member" warning because the Java compiler does not generate "new" modifiers
using System;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
namespace elmevio.reportschema {
public class SelectedRemapperArray:ImmObject
{
    /// <summary>
    /// Common empty starting point, from which lists are grown with add or concat.
    /// </summary>
    public static readonly SelectedRemapperArray EMPTY = new SelectedRemapperArray();
    private readonly ObjectArray arr;
    private SelectedRemapperArray(ObjectArray arr)
    {
        this.arr=arr;
    }
    
    public SelectedRemapperArray():this(ObjectArray.ZERO)
    {
    }
    
    public virtual System.Boolean eq(SelectedRemapperArray obj)
    {
        // obj must not be null here, since obj.arr is read without a check. Equals guards against
        // this with its type test.
        System.Boolean result=this.arr.Equals(obj.arr);
        return result;
        
    }
    public override System.Boolean Equals(System.Object obj)
    {
        System.Boolean result=((obj is SelectedRemapperArray)&&eq((SelectedRemapperArray)obj));
        return result;
        
    }
    public virtual System.Int32 size()
    {
        System.Int32 result=this.arr.size();
        return result;
        
    }
    public virtual SelectedRemapperArray add(SelectedRemapper elem)
    {
        // A null element is refused, and put and insert repeat the same check.
        schema.runtime.err.SchemaException.ensure(elem!=null);
        SelectedRemapperArray result=new SelectedRemapperArray(this.arr.add(elem));
        return result;
        
    }
    public virtual SelectedRemapperArray put(System.Int32 i,SelectedRemapper elem)
    {
        schema.runtime.err.SchemaException.ensure(elem!=null);
        SelectedRemapperArray result=new SelectedRemapperArray(this.arr.put(i,elem));
        return result;
        
    }
    public virtual SelectedRemapperArray insert(System.Int32 pos,SelectedRemapper elem)
    {
        schema.runtime.err.SchemaException.ensure(elem!=null);
        SelectedRemapperArray result=new SelectedRemapperArray(this.arr.insert(pos,elem));
        return result;
        
    }
    /// <summary>
    /// No element check is needed when removing, and index validity is left to ObjectArray.remove.
    /// </summary>
    public virtual SelectedRemapperArray remove(System.Int32 index)
    {
        SelectedRemapperArray result=new SelectedRemapperArray(this.arr.remove(index));
        return result;
        
    }
    public virtual SelectedRemapperArray move(System.Int32 oldpos,System.Int32 newpos)
    {
        SelectedRemapperArray result=new SelectedRemapperArray(this.arr.move(oldpos,newpos));
        return result;
        
    }
    /// <summary>
    /// Adds obj's entries to the end in their order, so [s1].concat([s2, s3]) yields [s1, s2, s3]
    /// after two intermediate lists. obj.size() is read on each pass, which stays stable because
    /// obj cannot change.
    /// </summary>
    public virtual SelectedRemapperArray concat(SelectedRemapperArray obj)
    {
        SelectedRemapperArray r=this;
        System.Int32 i;
        for(i=0;i<obj.size();i++)
        {
            r=r.add(obj.get(i));
        }
        return r;
        
    }
    public virtual SelectedRemapper get(System.Int32 ix)
    {
        SelectedRemapper result=(SelectedRemapper)this.arr.get(ix);
        return result;
        
    }
    /// <summary>
    /// What counts as a match, and what is returned when there is none, is decided by
    /// ObjectArray.find.
    /// </summary>
    public virtual System.Int32 find(SelectedRemapper elem)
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
        // The hash is taken from the backing array alone, in line with eq comparing only the
        // arrays.
        System.Int32 result=this.arr.GetHashCode();
        return result;
        
    }
    
}
}
