namespace elmevio.logic.intf.appliers
{
using System;
using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;
using SchemaException = schema.runtime.err.SchemaException;

/// <summary>Immutable value of type TreeViewNodes.</summary>
public class TreeViewNodes :
    schema.runtime.datatypes.ImmObject
{
    /// <summary>
    /// Ordered list of non-null TreeViewNode values. It is the payload of
    /// TreeChildren.createChildren and of TreeView. Edits return new lists. EMPTY is shared and
    /// holds no nodes.
    /// </summary>
    public static readonly TreeViewNodes EMPTY = new TreeViewNodes();

    private readonly ObjectArray arr;

    private TreeViewNodes(ObjectArray arr)
    {
        this.arr = arr;
    }

    public TreeViewNodes() : this(ObjectArray.ZERO) {}

    public virtual bool eq(TreeViewNodes obj)
    {
        // A null obj throws here. Only Equals screens out null.
        return arr.Equals(obj.arr);
    }

    public override bool Equals(Object obj)
    {
        return (obj is TreeViewNodes) && eq((TreeViewNodes) obj);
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
    public virtual TreeViewNodes add(TreeViewNode elem)
    {
        // add, put and insert reject null, so get's cast never yields null for a stored node.
        SchemaException.ensure(elem != null);
        return new TreeViewNodes(arr.add(elem));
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
    public virtual TreeViewNodes put(int i, TreeViewNode elem)
    {
        SchemaException.ensure(elem != null);
        return new TreeViewNodes(arr.put(i, elem));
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
    public virtual TreeViewNodes insert(int pos, TreeViewNode elem)
    {
        SchemaException.ensure(elem != null);
        return new TreeViewNodes(arr.insert(pos, elem));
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
    public virtual TreeViewNodes remove(int index)
    {
        return new TreeViewNodes(arr.remove(index));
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
    public virtual TreeViewNodes move(int oldpos, int newpos)
    {
        return new TreeViewNodes(arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Adds obj's nodes after this list's nodes in order, creating a new list per node. With an
    /// empty obj, this is returned as is. [n1] concat [n2, n3] gives [n1, n2, n3].
    /// </summary>
    public virtual TreeViewNodes concat(TreeViewNodes obj)
    {
        TreeViewNodes result = this;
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
    public virtual TreeViewNode get(int ix)
    {
        TreeViewNode result = ((TreeViewNode) arr.get(ix));
        return result;
    }

    /// <summary>
    /// Gets index of elem
    /// </summary>
    /// <return>
    /// index if elem was found or -1
    /// </return>
    public virtual int find(TreeViewNode elem)
    {
        return arr.find(elem);
    }

    /// <summary>
    /// Each node prints with its full field list, including nested children, so the output grows
    /// with the subtree.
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
        // The hash comes from the array, matching the array-based eq.
        return arr.GetHashCode();
    }
}
}
