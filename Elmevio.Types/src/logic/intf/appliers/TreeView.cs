/*
 * Pairs a TreeNodePtr with a TreeViewNodes list in an immutable value whose two fields are both
 * required. create and the two setters check for null and build a fresh instance, leaving the
 * original unchanged. Equality compares both fields, and the hash is computed on first use and
 * cached.
 */
namespace elmevio.logic.intf.appliers
{
using System;
using SchemaException = schema.runtime.err.SchemaException;

public class TreeView :
    schema.runtime.datatypes.ImmObject
{    private const int TYPE_HASH = 1450870659;
    private int hash;

    private readonly TreeNodePtr nodePtr;
    private readonly TreeViewNodes nodes;

    private TreeView(TreeNodePtr nodePtr, TreeViewNodes nodes)
    {
        this.hash = 0;
        this.nodePtr = nodePtr;
        this.nodes = nodes;
    }

    public static TreeView create(TreeNodePtr nodePtr, TreeViewNodes nodes)
    {
        SchemaException.ensure(nodePtr != null);
        SchemaException.ensure(nodes != null);
        TreeView result = new TreeView(nodePtr, nodes);
        return result;
    }

    public virtual TreeNodePtr getNodePtr()
    {
        TreeNodePtr result = nodePtr;
        return result;
    }

    public virtual TreeViewNodes getNodes()
    {
        TreeViewNodes result = nodes;
        return result;
    }

    public virtual TreeView setNodePtr(TreeNodePtr nodePtr)
    {
        SchemaException.ensure(nodePtr != null);
        // Each setter passes the other field through as is, so a change yields a new TreeView that
        // shares the untouched part.
        TreeView result = new TreeView(nodePtr, this.nodes);
        return result;
    }

    public virtual TreeView setNodes(TreeViewNodes nodes)
    {
        SchemaException.ensure(nodes != null);
        TreeView result = new TreeView(this.nodePtr, nodes);
        return result;
    }

    public override bool Equals(Object obj)
    {
        bool result = (obj is TreeView) && eq((TreeView) obj);
        return result;
    }

    public virtual bool eq(TreeView obj)
    {
        bool result;
        if (obj == null) {
            result = false;
            }
        else if (ReferenceEquals(this, obj)) {
            result = true;
            }
        else {
            // Compares the pointer first and then the node list, stopping at the first difference.
            result = eqNodePtr(this, obj) && eqNodes(this, obj); }
        return result;
    }

    private static bool eqNodePtr(TreeView o1, TreeView o2)
    {
        TreeNodePtr x = o1.getNodePtr();
        TreeNodePtr y = o2.getNodePtr();
        bool result = (x == null ? y == null : y != null && x.eq(y));
        return result;
    }

    private static bool eqNodes(TreeView o1, TreeView o2)
    {
        TreeViewNodes x = o1.getNodes();
        TreeViewNodes y = o2.getNodes();
        bool result = (x == null ? y == null : y != null && x.eq(y));
        return result;
    }

    public override String ToString()
    {
        // A pointer holding a and b with an empty list prints as {nodePtr=[a, b], nodes=[]}.
        java.lang.StringBuffer sb = new java.lang.StringBuffer();
        sb.append("{");
        sb.append("nodePtr=");
        sb.append(getNodePtr());
        sb.append(", ");
        sb.append("nodes=");
        sb.append(getNodes());
        sb.append("}");
        String result = sb.ToString();
        return result;
    }

    public override int GetHashCode()
    {
        // Zero means not yet computed; a combined result of zero is stored as TYPE_HASH, so a
        // cached value is always non-zero.
        if (hash == 0)
        {
            int result = TYPE_HASH;
            // Offsets each field's hash by its own constant before XORing it in.
            result = result ^ (nodePtr.GetHashCode() + -289237444);
            result = result ^ (nodes.GetHashCode() + -1600299167);
            hash = (result != 0 ? result : TYPE_HASH);
        }
        return hash;
    }
}
}
