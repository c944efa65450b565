/*
 * Wraps an ObjectArray as an immutable, typed list of Line values. Each change (add, put, insert,
 * remove, move) hands back a new Lines around the array that the ObjectArray call returned, and
 * leaves this list's readonly array field as it was. add, put and insert refuse null elements. get
 * casts stored entries back to Line. Equality and hash code are both taken from the wrapped array.
 */
namespace elmevio.sybelia.chart.types
{
    using System;

    using com.ms.vjsharp.cor;
    using schema.runtime.datatypes;
    using schema.runtime.@internal.datatypes;
    using System.Text;
    using schema.runtime.err;
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class Lines : ImmObject {

    public static readonly Lines EMPTY = new Lines();

    private readonly ObjectArray arr;
    static Lines()
    {
        EMPTY = new Lines();
    }

    private Lines(ObjectArray arr)
    {
        this.arr = arr;
    }

    /// <summary>
    /// A new list starts from ObjectArray.ZERO.
    /// </summary>
    public Lines() : this(ObjectArray.ZERO)
    {
    }

    public virtual bool eq(Lines obj)
    {
        bool res;
        
        // Reads obj.arr directly, so a null obj is not handled here; Equals screens out null
        // before calling this.
        res = arr.Equals(obj.arr);
        return res;
    }

    public override bool Equals(Object obj)
    {
        bool res;
        
        res = obj is Lines && eq((Lines)obj);
        return res;
    }

    public virtual int size()
    {
        int res;
        
        res = arr.size();
        return res;
    }

    /// <summary>
    /// Rejects null elements, so every entry added through add, put or insert is a real Line.
    /// </summary>
    public virtual Lines add(Line elem)
    {
        Lines res;
        ObjectArray arr1;

        // <validations>
        SchemaException.ensure(elem != null);
        // </validations>
        
        arr1 = arr.add(elem);
        res = new Lines(arr1);
        return res;
    }

    public virtual Lines put(int i, Line elem)
    {
        Lines res;
        ObjectArray arr1;

        // <validations>
        SchemaException.ensure(elem != null);
        // </validations>
        
        arr1 = arr.put(i, elem);
        res = new Lines(arr1);
        return res;
    }

    public virtual Lines insert(int pos, Line elem)
    {
        Lines res;
        ObjectArray arr1;

        // <validations>
        SchemaException.ensure(elem != null);
        // </validations>
        
        arr1 = arr.insert(pos, elem);
        res = new Lines(arr1);
        return res;
    }

    /// <summary>
    /// remove and move perform no checks of their own; index handling is left to ObjectArray.
    /// </summary>
    public virtual Lines remove(int index)
    {
        Lines res;
        ObjectArray arr1;
        
        arr1 = arr.remove(index);
        res = new Lines(arr1);
        return res;
    }

    public virtual Lines move(int oldpos, int newpos)
    {
        Lines res;
        ObjectArray arr1;
        
        arr1 = arr.move(oldpos, newpos);
        res = new Lines(arr1);
        return res;
    }

    /// <summary>
    /// Appends obj's elements one by one through add, so each passes the null check. Appending
    /// three elements creates three intermediate lists, and an empty obj returns this itself.
    /// </summary>
    public virtual Lines concat(Lines obj)
    {
        Lines res;
        int i;

        res = this;
        i = 0;
        while (i < obj.size())
        {
            res = res.add(obj.get(i));
            i = i + 1;
        }
        return res;
    }

    public virtual Line get(int ix)
    {
        Line res;

        
        // The cast is safe as long as entries arrive only through the checked methods, which store
        // Line values only.
        res = (Line)arr.get(ix);
        return res;
    }

    public virtual int find(Line elem)
    {
        int res;
        
        res = arr.find(elem);
        return res;
    }

    public override String ToString()
    {
        String res;
        StringBuilder buf;
        int i;

        buf = new StringBuilder();
        buf.Append("[");
        i = 0;
        // A separator is written only before the last element is reached, giving [a, b, c]; an
        // empty list prints [].
        while (i < size())
        {
            buf.Append(get(i));
            if (i < (size() - 1))
            {
                buf.Append(", ");
            }
            i = i + 1;
        }
        buf.Append("]");
        res = buf.ToString();
        return res;
    }

    public override int GetHashCode()
    {
        int res;

        // The hash code comes from the array, matching eq, which also compares through the array.
        res = arr.GetHashCode();
        return res;
    }

}

}
