/*
 * Keeps an immutable ordered list of boolean flags, stored in an ObjectArray as java.lang.Boolean
 * objects. Writes box each bool into a Boolean and return a new SimpleColTypes. get unboxes the
 * stored value again, and find boxes its argument the same way so it is searched for in the stored
 * form. Equality and hashing come from the underlying array.
 */
using System;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace elmevio.odl_sql.sql.types
{
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class SimpleColTypes : ImmObject
{
    /// <summary>
    /// Shared empty instance over ObjectArray.ZERO.
    /// </summary>
    public static readonly SimpleColTypes EMPTY = new SimpleColTypes();
    private readonly ObjectArray arr;
    
    private SimpleColTypes(ObjectArray arr)
    {
        this.arr = arr;
    }

    public SimpleColTypes()
        : this(ObjectArray.ZERO)
    {
    }
    
    public virtual bool eq(SimpleColTypes obj)
    {
        var result = this.arr.Equals(obj.arr);
        return result;
    }
    
    public override bool Equals(System.Object obj)
    {
        int equal;
        if (!(obj is SimpleColTypes) || !this.eq((SimpleColTypes) obj))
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
    
    public virtual Int32 size()
    {
        var result = this.arr.size();
        return result;
    }
    
    /// <summary>
    /// Unlike the object lists there is no null to reject; the value is boxed as a Boolean before
    /// it is added.
    /// </summary>
    public virtual SimpleColTypes add(bool elem)
    {
        SchemaException.ensure(true);
        var result = new SimpleColTypes(this.arr.add(new java.lang.Boolean(elem)));
        return result;
    }
    
    public virtual SimpleColTypes put(Int32 i, bool elem)
    {
        SchemaException.ensure(true);
        var result = new SimpleColTypes(this.arr.put(i, new java.lang.Boolean(elem)));
        return result;
    }
    
    public virtual SimpleColTypes insert(Int32 pos, bool elem)
    {
        SchemaException.ensure(true);
        var result = new SimpleColTypes(this.arr.insert(pos, new java.lang.Boolean(elem)));
        return result;
    }
    
    public virtual SimpleColTypes remove(Int32 index)
    {
        var result = new SimpleColTypes(this.arr.remove(index));
        return result;
    }
    
    public virtual SimpleColTypes move(Int32 oldpos, Int32 newpos)
    {
        var result = new SimpleColTypes(this.arr.move(oldpos, newpos));
        return result;
    }
    
    /// <summary>
    /// Copies obj's flags across by reading each one through get and adding it again; for example,
    /// [true].concat([false, true]) gives [true, false, true]. An empty obj returns this instance.
    /// </summary>
    public virtual SimpleColTypes concat(SimpleColTypes obj)
    {
        var acc = this;
        Int32 i;
        for (i = 0; i < obj.size(); i++)
        {
            acc = acc.add(obj.get(i));
        }
        return acc;
    }
    
    /// <summary>
    /// Casts the stored element back to Boolean and unboxes it; add, put and insert always store
    /// Booleans.
    /// </summary>
    public virtual bool get(Int32 ix)
    {
        var b = (java.lang.Boolean) this.arr.get(ix);
        var result = b.booleanValue();
        return result;
    }
    
    public virtual Int32 find(bool elem)
    {
        var result = this.arr.find(new java.lang.Boolean(elem));
        return result;
    }
    
    /// <summary>
    /// Renders as, for example, [true, false]; an empty list gives [].
    /// </summary>
    public override string ToString()
    {
        var buf = new StringBuffer();
        buf.append("[");
        Int32 i;
        for (i = 0; i < this.size(); i++)
        {
            buf.append(this.get(i));
            if (i < (this.size() - 1))
            {
                buf.append(", ");
            }
        }
        buf.append("]");
        var result = buf.ToString();
        return result;
    }
    
    public override int GetHashCode()
    {
        var result = this.arr.GetHashCode();
        return result;
    }
    
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227076)]
    public virtual System.Object MemberwiseClone()
    {
        ObjectImpl.clone(this);
        System.Object result = base.MemberwiseClone();
        return result;
    }
}
}
