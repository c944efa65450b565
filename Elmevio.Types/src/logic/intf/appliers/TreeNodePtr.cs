namespace elmevio.logic.intf.appliers
{
using System;
using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;
using SchemaException = schema.runtime.err.SchemaException;

/// <summary>Immutable value of type TreeNodePtr.</summary>
public class TreeNodePtr :
    schema.runtime.datatypes.ImmObject
{
    /// <summary>
    /// Ordered path of non-null strings. Every edit returns a new instance and leaves this one
    /// unchanged. EMPTY has zero elements and equals any new TreeNodePtr().
    /// </summary>
    public static readonly TreeNodePtr EMPTY = new TreeNodePtr();

    private readonly ObjectArray arr;

    private TreeNodePtr(ObjectArray arr)
    {
        this.arr = arr;
    }

    public TreeNodePtr() : this(ObjectArray.ZERO) {}

    /// <summary>
    /// Requires a non-null argument. Equals handles null through its type test.
    /// </summary>
    public virtual bool eq(TreeNodePtr obj)
    {
        return arr.Equals(obj.arr);
    }

    public override bool Equals(Object obj)
    {
        return (obj is TreeNodePtr) && eq((TreeNodePtr) obj);
    }

    /// <return>
    /// the length
    /// </return>
    public virtual int size()
    {
        return arr.size();
    }

    /// <summary>
    /// Add to the end.
    /// </summary>
    /// <param name="elem">
    /// an element to append
    /// </param>
    /// <return>
    /// array with new element
    /// </return>
    public virtual TreeNodePtr add(String elem)
    {
        // Nulls are rejected here, in put and in insert, so get never returns null for an element
        // added this way.
        SchemaException.ensure(elem != null);
        return new TreeNodePtr(arr.add(elem));
    }

    /// <summary>
    /// Puts an element in position.
    /// </summary>
    /// <param name="i">
    /// Position
    /// </param>
    /// <param name="elem">
    /// Element
    /// </param>
    /// <return>
    /// new array
    /// </return>
    public virtual TreeNodePtr put(int i, String elem)
    {
        SchemaException.ensure(elem != null);
        return new TreeNodePtr(arr.put(i, elem));
    }

    /// <summary>
    /// Inserts an element in given position.
    /// </summary>
    /// <param name="pos">
    /// Position of new element.
    /// </param>
    /// <param name="elem">
    /// Element to insert
    /// </param>
    /// <return>
    /// New array
    /// </return>
    public virtual TreeNodePtr insert(int pos, String elem)
    {
        SchemaException.ensure(elem != null);
        return new TreeNodePtr(arr.insert(pos, elem));
    }

    /// <summary>
    /// Removes an element in given position.
    /// </summary>
    /// <param name="index">
    /// index of element to remove.
    /// </param>
    /// <return>
    /// New array
    /// </return>
    public virtual TreeNodePtr remove(int index)
    {
        return new TreeNodePtr(arr.remove(index));
    }

    /// <summary>
    /// Moves an element to new position.
    /// </summary>
    /// <param name="oldpos">
    /// old position of element
    /// </param>
    /// <param name="newpos">
    /// new position of element
    /// </param>
    /// <return>
    /// new array
    /// </return>
    public virtual TreeNodePtr move(int oldpos, int newpos)
    {
        return new TreeNodePtr(arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Returns this unchanged when obj is empty. [a, b] concat [c] gives [a, b, c]. A null obj
    /// throws.
    /// </summary>
    public virtual TreeNodePtr concat(TreeNodePtr obj)
    {
        TreeNodePtr result = this;
        for (int i = 0; i < obj.size(); i++)
        {
            result = result.add(obj.get(i));
            }
        return result;
    }

    /// <summary>
    /// Gets element at the specified position.
    /// </summary>
    /// <param name="ix">
    /// the index of the element to return
    /// </param>
    /// <return>
    /// the element at the specified position
    /// </return>
    public virtual String get(int ix)
    {
        String result = ((String) arr.get(ix));
        return result;
    }

    /// <summary>
    /// Gets index of elem
    /// </summary>
    /// <return>
    /// index if elem was found or -1
    /// </return>
    public virtual int find(String elem)
    {
        // Returns -1 when elem is absent.
        return arr.find(elem);
    }

    /// <summary>
    /// [a, b] prints as "[a, b]" and an empty path as "[]". No separator follows the last element.
    /// </summary>
    public override String ToString()
    {
        java.lang.StringBuffer sb = new java.lang.StringBuffer();
        sb.append("[");
        for (int i = 0; i < size(); i++)
        {
            sb.append(get(i));
            if (i < size() - 1)
            {
                sb.append(", ");
                }
            }
        sb.append("]");
        return sb.ToString();
    }

    public override int GetHashCode()
    {
        // Delegates to the same array that eq compares, so equal paths hash alike.
        return arr.GetHashCode();
    }
}
}
