/*
 * Holds an immutable pairing of a TreeNodePtr and a TreeViewNodes list. Instances are built only
 * through create or the two set methods. Each of these checks its argument for null and returns a
 * new object, leaving the receiver unchanged. Equality compares both fields by their own eq, and
 * the hash is computed once and kept in the hash field.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace elmevio.ui.compLib.types {
public class TreeView : ImmObject {
	//Schema Type:  TreeView
	private const int TYPE_HASH = 1450870659;

	/// <summary>
	/// Cached hash. Zero means it has not been computed yet, which is why GetHashCode never stores
	/// zero.
	/// </summary>
	private int hash = 0;

	private readonly TreeNodePtr nodePtr;
	// node ptr
	private readonly TreeViewNodes nodes;
	// nodes

	private TreeView(TreeNodePtr nodePtr, TreeViewNodes nodes) {
		this.nodePtr = nodePtr;
		this.nodes = nodes;
	}

	public static TreeView create(TreeNodePtr nodePtr, TreeViewNodes nodes) {
		SchemaException.ensure(nodePtr != null);
		SchemaException.ensure(nodes != null);

		TreeView val = new TreeView(nodePtr, nodes);

		return val;
	}

	// getters
	public virtual TreeNodePtr getNodePtr() {
		TreeNodePtr result = nodePtr;
		return result;
	}

	public virtual TreeViewNodes getNodes() {
		TreeViewNodes result = nodes;
		return result;
	}

	// "withers"
	public virtual TreeView setNodePtr(TreeNodePtr nodePtr) {
		SchemaException.ensure(nodePtr != null);

		TreeView val = new TreeView(nodePtr, nodes);

		return val;
	}

	public virtual TreeView setNodes(TreeViewNodes nodes) {
		SchemaException.ensure(nodes != null);

		TreeView val = new TreeView(nodePtr, nodes);

		return val;
	}

	public override bool Equals(Object obj) {
		bool result = (obj is TreeView && eq((TreeView) obj));
		return result;
	}

	public virtual bool eq(TreeView obj) {
		bool result;
		if (obj == null) {
			result = false;
		}
		else if (this == obj) {
			result = true;
		}
		else {
			// Both fields are compared with their types' eq, and && skips the nodes comparison
			// when nodePtr already differs.
			result = eqNodePtr(this, obj) && eqNodes(this, obj);
		}

		return result;
	}

	private static bool eqNodePtr(TreeView o1, TreeView o2) {
		TreeNodePtr f1 = o1.getNodePtr();
		TreeNodePtr f2 = o2.getNodePtr();
		bool result = (f1 == null ? f2 == null : f2 != null && f1.eq(f2));
		return result;
	}

	private static bool eqNodes(TreeView o1, TreeView o2) {
		TreeViewNodes f1 = o1.getNodes();
		TreeViewNodes f2 = o2.getNodes();
		bool result = (f1 == null ? f2 == null : f2 != null && f1.eq(f2));
		return result;
	}

	public override String ToString() {
		java.lang.StringBuffer buf = new java.lang.StringBuffer();
		buf.append("{");
		buf.append("nodePtr=");
		buf.append(getNodePtr());
		buf.append(", ");
		buf.append("nodes=");
		buf.append(getNodes());
		buf.append("}");
		String result = buf.ToString();
		return result;
	}

	public override int GetHashCode() {
		int r;
		if (hash == 0) {
			r = TYPE_HASH;

			// The fields are dereferenced without a null test because every constructor call
			// receives values that went through the null checks in create or a set method.
			r ^= nodePtr.GetHashCode() + -289237444;
			r ^= nodes.GetHashCode() + -1600299167;

			// A result of exactly zero is replaced by TYPE_HASH so the next call sees a filled
			// cache instead of recomputing.
			hash = r == 0 ? TYPE_HASH : r;
		}
		return hash;
	}

}
}
