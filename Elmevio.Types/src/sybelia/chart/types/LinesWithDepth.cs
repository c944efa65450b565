/*
 * Provides the same immutable list pattern as Lines, but typed for LineWithDepth entries. Every
 * mutator returns a fresh LinesWithDepth around the ObjectArray that the matching array call
 * produced, and the receiver keeps its own readonly array. Elements passed to add, put and insert
 * must be non-null. get casts each stored object back to LineWithDepth. eq, Equals and GetHashCode
 * all defer to the wrapped array, so lists with equal arrays compare equal and hash alike.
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
public class LinesWithDepth : ImmObject {

    public static readonly LinesWithDepth EMPTY = new LinesWithDepth();

    private readonly ObjectArray arr;
    static LinesWithDepth()
    {
        EMPTY = new LinesWithDepth();
    }

    private LinesWithDepth(ObjectArray arr)
    {
        this.arr = arr;
    }

    /// <summary>
    /// The parameterless constructor starts from ObjectArray.ZERO, and EMPTY is built the same way.
    /// </summary>
    public LinesWithDepth() : this(ObjectArray.ZERO)
    {
    }

    public virtual bool eq(LinesWithDepth obj)
    {
        bool res;
        
        // obj is dereferenced without a null test; callers going through Equals are protected by
        // its type check.
        res = arr.Equals(obj.arr);
        return res;
    }

    public override bool Equals(Object obj)
    {
        bool res;
        
        res = obj is LinesWithDepth && eq((LinesWithDepth)obj);
        return res;
    }

    public virtual int size()
    {
        int res;
        
        res = arr.size();
        return res;
    }

    /// <summary>
    /// Adds to the end of a new list; a null element is rejected before the array is touched.
    /// </summary>
    public virtual LinesWithDepth add(LineWithDepth elem)
    {
        LinesWithDepth res;
        ObjectArray arr1;

        // <validations>
        SchemaException.ensure(elem != null);
        // </validations>
        
        arr1 = arr.add(elem);
        res = new LinesWithDepth(arr1);
        return res;
    }

    /// <summary>
    /// put replaces at index i and insert places at pos; both share add's null rule, and index
    /// limits are left to ObjectArray.
    /// </summary>
    public virtual LinesWithDepth put(int i, LineWithDepth elem)
    {
        LinesWithDepth res;
        ObjectArray arr1;

        // <validations>
        SchemaException.ensure(elem != null);
        // </validations>
        
        arr1 = arr.put(i, elem);
        res = new LinesWithDepth(arr1);
        return res;
    }

    public virtual LinesWithDepth insert(int pos, LineWithDepth elem)
    {
        LinesWithDepth res;
        ObjectArray arr1;

        // <validations>
        SchemaException.ensure(elem != null);
        // </validations>
        
        arr1 = arr.insert(pos, elem);
        res = new LinesWithDepth(arr1);
        return res;
    }

    /// <summary>
    /// Neither remove nor move validates its positions itself; the array call handles them.
    /// </summary>
    public virtual LinesWithDepth remove(int index)
    {
        LinesWithDepth res;
        ObjectArray arr1;
        
        arr1 = arr.remove(index);
        res = new LinesWithDepth(arr1);
        return res;
    }

    public virtual LinesWithDepth move(int oldpos, int newpos)
    {
        LinesWithDepth res;
        ObjectArray arr1;
        
        arr1 = arr.move(oldpos, newpos);
        res = new LinesWithDepth(arr1);
        return res;
    }

    /// <summary>
    /// Builds the result through repeated add, so concatenating an empty list gives back this
    /// instance, and concatenating two elements gives a new list after two steps.
    /// </summary>
    public virtual LinesWithDepth concat(LinesWithDepth obj)
    {
        LinesWithDepth res;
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

    public virtual LineWithDepth get(int ix)
    {
        LineWithDepth res;

        
        // The cast holds because only LineWithDepth values enter through the checked mutators.
        res = (LineWithDepth)arr.get(ix);
        return res;
    }

    public virtual int find(LineWithDepth elem)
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
        // Separators go between elements only, e.g. [{line=...}, {line=...}] for two entries, and
        // an empty list prints [].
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

        // The hash code comes from the array, so it agrees with eq.
        res = arr.GetHashCode();
        return res;
    }

}

}
