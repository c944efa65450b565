namespace elmevio.logic.intf.appliers
{
using System;
using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;
using SchemaException = schema.runtime.err.SchemaException;

/// <summary>Immutable value of type TreeNodesPtr.</summary>
public class TreeNodesPtr :
    schema.runtime.datatypes.ImmObject
{
    /// <summary>
    /// Ordered list of TreeNodePtr paths that holds no nulls. Edits build a new instance. EMPTY is
    /// the shared zero-length list.
    /// </summary>
    public static readonly TreeNodesPtr EMPTY = new TreeNodesPtr();

    private readonly ObjectArray arr;

    private TreeNodesPtr(ObjectArray arr)
    {
        this.arr = arr;
    }

    public TreeNodesPtr() : this(ObjectArray.ZERO) {}

    public virtual bool eq(TreeNodesPtr obj)
    {
        // obj must not be null. Equals screens out null with its type test first.
        return arr.Equals(obj.arr);
    }

    public override bool Equals(Object obj)
    {
        return (obj is TreeNodesPtr) && eq((TreeNodesPtr) obj);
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
    public virtual TreeNodesPtr add(TreeNodePtr elem)
    {
        // add, put and insert all refuse null, so each element read back by get is a non-null
        // TreeNodePtr.
        SchemaException.ensure(elem != null);
        return new TreeNodesPtr(this.arr.add(elem));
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
    public virtual TreeNodesPtr put(int i, TreeNodePtr elem)
    {
        SchemaException.ensure(elem != null);
        return new TreeNodesPtr(this.arr.put(i, elem));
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
    public virtual TreeNodesPtr insert(int pos, TreeNodePtr elem)
    {
        SchemaException.ensure(elem != null);
        return new TreeNodesPtr(this.arr.insert(pos, elem));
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
    public virtual TreeNodesPtr remove(int index)
    {
        return new TreeNodesPtr(this.arr.remove(index));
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
    public virtual TreeNodesPtr move(int oldpos, int newpos)
    {
        return new TreeNodesPtr(this.arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends obj's paths in order, building one new list per element. An empty obj returns this
    /// itself. Appending [p3] to [p1, p2] gives [p1, p2, p3].
    /// </summary>
    public virtual TreeNodesPtr concat(TreeNodesPtr obj)
    {
        TreeNodesPtr result = this;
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
    public virtual TreeNodePtr get(int ix)
    {
        // The cast holds because only TreeNodePtr values are ever stored.
        TreeNodePtr result = ((TreeNodePtr) this.arr.get(ix));
        return result;
    }

    /// <summary>
    /// Gets index of elem
    /// </summary>
    /// <return>
    /// index if elem was found or -1
    /// </return>
    public virtual int find(TreeNodePtr elem)
    {
        // -1 means elem was not found.
        return this.arr.find(elem);
    }

    /// <summary>
    /// Each path prints in its own bracket form, so two paths print as "[[a], [a, b]]".
    /// </summary>
    public override String ToString()
    {
        java.lang.StringBuffer sb = new java.lang.StringBuffer();
        sb.append("[");
        for (int i = 0; i < size(); i++)
        {
            sb.append(this.get(i));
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
        // Uses the array hash so it stays consistent with eq.
        return this.arr.GetHashCode();
    }
}
}
