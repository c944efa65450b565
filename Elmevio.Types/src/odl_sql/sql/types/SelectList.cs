/*
 * Holds an ordered sequence of SelectItem values in an ObjectArray and exposes it as an immutable
 * list. Every edit (add, put, insert, remove, move, concat) returns a new SelectList built on the
 * array the matching ObjectArray call returns, and this instance stays unchanged. Items are
 * checked for null on entry, and equality and hashing are those of the underlying array.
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
public class SelectList : ImmObject
{
    /// <summary>
    /// Shared empty list over ObjectArray.ZERO; the public constructor gives an equal empty list.
    /// </summary>
    public static readonly SelectList EMPTY = new SelectList();
    private readonly ObjectArray arr;
    
    private SelectList(ObjectArray arr)
    {
        this.arr = arr;
    }

    public SelectList()
        : this(ObjectArray.ZERO)
    {
    }
    
    /// <summary>
    /// Delegates to ObjectArray.Equals, so equality follows whatever element-wise rule that array
    /// applies.
    /// </summary>
    public virtual bool eq(SelectList obj)
    {
        var result = this.arr.Equals(obj.arr);
        return result;
    }
    
    public override bool Equals(System.Object obj)
    {
        int equal;
        if (!(obj is SelectList) || !this.eq((SelectList) obj))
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
    /// Rejects a null item through SchemaException.ensure before any new list is built; put and
    /// insert below apply the same check.
    /// </summary>
    public virtual SelectList add(SelectItem elem)
    {
        int elemSet;
        if (elem == null)
        {
            elemSet = 0;
        }
        else
        {
            elemSet = 1;
        }
        SchemaException.ensure(elemSet != 0);
        var result = new SelectList(this.arr.add(elem));
        return result;
    }
    
    public virtual SelectList put(Int32 i, SelectItem elem)
    {
        int elemSet;
        if (elem == null)
        {
            elemSet = 0;
        }
        else
        {
            elemSet = 1;
        }
        SchemaException.ensure(elemSet != 0);
        var result = new SelectList(this.arr.put(i, elem));
        return result;
    }
    
    public virtual SelectList insert(Int32 pos, SelectItem elem)
    {
        int elemSet;
        if (elem == null)
        {
            elemSet = 0;
        }
        else
        {
            elemSet = 1;
        }
        SchemaException.ensure(elemSet != 0);
        var result = new SelectList(this.arr.insert(pos, elem));
        return result;
    }
    
    public virtual SelectList remove(Int32 index)
    {
        var result = new SelectList(this.arr.remove(index));
        return result;
    }
    
    public virtual SelectList move(Int32 oldpos, Int32 newpos)
    {
        var result = new SelectList(this.arr.move(oldpos, newpos));
        return result;
    }
    
    /// <summary>
    /// Appends obj's items one at a time through add, so each one passes the null check; for
    /// example, [a, b].concat([c]) gives [a, b, c]. If obj is empty, this same instance is
    /// returned.
    /// </summary>
    public virtual SelectList concat(SelectList obj)
    {
        var acc = this;
        Int32 i;
        for (i = 0; i < obj.size(); i++)
        {
            acc = acc.add(obj.get(i));
        }
        return acc;
    }
    
    public virtual SelectItem get(Int32 ix)
    {
        var result = (SelectItem) this.arr.get(ix);
        return result;
    }
    
    public virtual Int32 find(SelectItem elem)
    {
        var result = this.arr.find(elem);
        return result;
    }
    
    /// <summary>
    /// Renders as [x, y, z], with a separator only between items; an empty list gives [].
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
