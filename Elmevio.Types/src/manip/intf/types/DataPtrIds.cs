/*
 * Wraps an ObjectArray of non-null strings as an immutable list that is compared by value. Each
 * change (add, put, insert, remove or move) hands the work to the ObjectArray operation of the
 * same name. It then wraps that result in a new DataPtrIds and leaves the receiver unchanged.
 * Equality, hashing and element lookup are also delegated to the underlying array, and concat is
 * built on repeated add.
 */
using System;
namespace elmevio.manip.intf.types
{

using java.lang;

using com.ms.vjsharp.lang;
/*PATTERN: DataPtrIds*/
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class DataPtrIds : schema.runtime.datatypes.ImmObject
{/*________________________________________________________________*/
    /// <summary>
    /// Shared empty instance built through the public constructor, so it wraps ObjectArray.ZERO.
    /// </summary>
    public static readonly DataPtrIds EMPTY =
                                      new DataPtrIds();
    /// <summary>
    /// Backing store; every read and change goes through its methods.
    /// </summary>
    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
    /*----------------------------------------------------------------*/
    private DataPtrIds(schema.runtime.@internal.datatypes.ObjectArray arr)
    {/*............................................................*/
        this.arr = arr;
    }/*............................................................*/
    public DataPtrIds()
        : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
    {/*............................................................*/
    }
    /*PATTERN: DataPtrIds.eq*/
    
    public virtual bool eq(DataPtrIds obj)
    {
        // Equality is whatever ObjectArray.Equals reports for the two backing arrays.
        bool result =
                    this.arr.Equals(obj.arr)
        ;
        return result;
    }
    
    
    public override bool Equals(Object obj)
    {
        bool result =
                     obj is DataPtrIds && this.eq((DataPtrIds)obj);
        return result;
    }
    /*PATTERN: DataPtrIds.size*/
    
    public virtual int size()
    {
        int result =
                    this.arr.size()
        ;
        return result;
    }
    /*PATTERN: DataPtrIds.add*/
    
    public virtual DataPtrIds add(String elem)
    {
        // Null elements are rejected, so each element added here is a non-null string, which the
        // cast in get relies on.
        schema.runtime.err.SchemaException.ensure(elem != null);
        DataPtrIds result = new DataPtrIds(this.arr.add(elem));
        return result;
    }
    
    /*PATTERN: DataPtrIds.put*/
    
    public virtual DataPtrIds put(int i, String elem)
    {
        schema.runtime.err.SchemaException.ensure(elem != null);
        DataPtrIds result = new DataPtrIds(this.arr.put(i, elem));
        return result;
    }
    
    
    /*PATTERN: DataPtrIds.insert*/
    
    public virtual DataPtrIds insert(int pos, String elem)
    {
        schema.runtime.err.SchemaException.ensure(elem != null);
        DataPtrIds result = new DataPtrIds(this.arr.insert(pos, elem));
        return result;
    }
    
    /*PATTERN: DataPtrIds.remove*/
    
    public virtual DataPtrIds remove(int index)
    {
        // Index checking is left to ObjectArray.remove; no check is made here.
        DataPtrIds result = new DataPtrIds(this.arr.remove(index));
        return result;
    }
    /*PATTERN: DataPtrIds.move*/
    
    public virtual DataPtrIds move(int oldpos, int newpos)
    {
        DataPtrIds result = new DataPtrIds(this.
                                                arr.move(oldpos, newpos));
        return result;
    }
    /*PATTERN: DataPtrIds.concat*/
    
    public virtual DataPtrIds concat(DataPtrIds obj)
    {DataPtrIds acc = this;
        // Appends obj's elements one at a time and creates an intermediate instance per element;
        // for example, [a] concat [b, c] gives [a, b, c]. When obj is empty the loop does not run
        // and this same instance is returned.
        for (int ix = 0; (ix < obj.size()); ix++)
        {acc = acc.add(obj.get(ix));
        }
        return acc;
    }
    /*PATTERN: DataPtrIds.get*/
    
    public virtual String get(int ix)
    {
        // The cast to String assumes the element came in through add, put or insert, which accept
        // strings only.
        String result =
                         (String)(
                                     this.arr.get(ix))
        ;
        return result;
    }
    /*PATTERN: DataPtrIds.find*/
    
    public virtual int find(String elem)
    {
        // The result is passed through unchanged from ObjectArray.find, including whatever it
        // returns when elem is absent.
        int result =
                    this.arr.find(elem)
        ;
        return result;
    }
    
    public override String ToString()
    {
        StringBuffer sb_ = new StringBuffer();
        sb_.append("[");
        // Separates elements with ", " and puts no separator after the last, so two elements give
        // [a, b] and an empty list gives [].
        for (int i = 0; (i < this.size()); i++)
        {
            sb_.append(this.get(i));
            if ((i < this.size() - 1))
            {
                sb_.append(", ");
            }
        }
        sb_.append("]");
        String result = sb_.ToString();
        return result;
    }
    
    public override int GetHashCode()
    {
        // Delegates to the backing array so that hashing agrees with eq, which also compares the
        // arrays.
        int result =
                    this.arr.GetHashCode()
        ;
        return result;
    }
    /*PATTERN: clone*/
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227076)]
    
    public virtual Object MemberwiseClone()
    {ObjectImpl.clone(this);
        // ObjectImpl.clone runs first and its result is dropped; the shallow copy shares the same
        // backing array reference.
        return base.MemberwiseClone();
    }
}//End of class DataPtrIds
/*________________________________________________________________*/
}
