/*
 * Keeps an ordered sequence of SelectStmt values in an ObjectArray behind an immutable list
 * interface. Each change returns a new SelectStmts wrapping the array produced by the matching
 * ObjectArray operation, and this instance stays unchanged. add, put and insert require a non-null
 * statement, while remove, move, get and find pass their indexes or values straight to the array.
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
public class SelectStmts : ImmObject
{
    /// <summary>
    /// Shared empty list over ObjectArray.ZERO; new SelectStmts() gives an equal empty list.
    /// </summary>
    public static readonly SelectStmts EMPTY = new SelectStmts();
    private readonly ObjectArray arr;
    
    private SelectStmts(ObjectArray arr)
    {
        this.arr = arr;
    }

    public SelectStmts()
        : this(ObjectArray.ZERO)
    {
    }
    
    /// <summary>
    /// Equality is decided entirely by ObjectArray.Equals on the two backing arrays.
    /// </summary>
    public virtual bool eq(SelectStmts obj)
    {
        var result = this.arr.Equals(obj.arr);
        return result;
    }
    
    public override bool Equals(System.Object obj)
    {
        int equal;
        if (!(obj is SelectStmts) || !this.eq((SelectStmts) obj))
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
    /// A null statement is rejected through SchemaException.ensure before the new list is built.
    /// </summary>
    public virtual SelectStmts add(SelectStmt elem)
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
        var result = new SelectStmts(this.arr.add(elem));
        return result;
    }
    
    /// <summary>
    /// Puts elem at index i in the returned list after the same null check that add makes.
    /// </summary>
    public virtual SelectStmts put(Int32 i, SelectStmt elem)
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
        var result = new SelectStmts(this.arr.put(i, elem));
        return result;
    }
    
    public virtual SelectStmts insert(Int32 pos, SelectStmt elem)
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
        var result = new SelectStmts(this.arr.insert(pos, elem));
        return result;
    }
    
    public virtual SelectStmts remove(Int32 index)
    {
        var result = new SelectStmts(this.arr.remove(index));
        return result;
    }
    
    public virtual SelectStmts move(Int32 oldpos, Int32 newpos)
    {
        var result = new SelectStmts(this.arr.move(oldpos, newpos));
        return result;
    }
    
    /// <summary>
    /// Folds obj into this list by repeated add, keeping order; for example, [s1].concat([s2, s3])
    /// gives [s1, s2, s3]. An empty obj returns this very instance.
    /// </summary>
    public virtual SelectStmts concat(SelectStmts obj)
    {
        var acc = this;
        Int32 i;
        for (i = 0; i < obj.size(); i++)
        {
            acc = acc.add(obj.get(i));
        }
        return acc;
    }
    
    public virtual SelectStmt get(Int32 ix)
    {
        var result = (SelectStmt) this.arr.get(ix);
        return result;
    }
    
    public virtual Int32 find(SelectStmt elem)
    {
        var result = this.arr.find(elem);
        return result;
    }
    
    /// <summary>
    /// Builds [s1, s2] using each statement's own ToString; an empty list gives [].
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
    
    /// <summary>
    /// Uses the array's hash, which matches eq because eq also defers to the array.
    /// </summary>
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
