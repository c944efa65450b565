/*
 * Wraps an ObjectArray as an immutable list of TreeViewNode values. Every changing operation
 * returns a new TreeViewNodes around the array produced by the matching ObjectArray call. The
 * element methods refuse null nodes, so the cast in get holds for arrays built here. EMPTY is one
 * shared instance over ObjectArray.ZERO.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace elmevio.ui.compLib.types {
public class TreeViewNodes : ImmObject {
	public static readonly TreeViewNodes EMPTY = new TreeViewNodes();

	private readonly ObjectArray arr;

	private TreeViewNodes(ObjectArray arr) {
		this.arr=arr;
	}

	public TreeViewNodes() : this(ObjectArray.ZERO) {
	}

	/// <summary>
	/// Expects a non-null argument because obj.arr is read directly; Equals calls it only after its
	/// type check has excluded null.
	/// </summary>
	public virtual bool eq(TreeViewNodes obj) {
		bool result = (arr.Equals(obj.arr));
		return result;
	}

	public override bool Equals(Object obj) {
		bool result = (obj is TreeViewNodes && eq((TreeViewNodes) obj));
		return result;
	}

	public virtual int size() {
		int result = arr.size();
		return result;
	}

	public virtual TreeViewNodes add(TreeViewNode elem) {
		SchemaException.ensure(elem != null);
		TreeViewNodes result = new TreeViewNodes(arr.add(elem));
		return result;
	}

	public virtual TreeViewNodes put(int i, TreeViewNode elem) {
		SchemaException.ensure(elem != null);
		TreeViewNodes result = new TreeViewNodes(arr.put(i,elem));
		return result;
	}

	public virtual TreeViewNodes insert(int pos, TreeViewNode elem) {
		SchemaException.ensure(elem != null);
		TreeViewNodes result = new TreeViewNodes(arr.insert(pos,elem));
		return result;
	}

	public virtual TreeViewNodes remove(int index) {
		TreeViewNodes result = new TreeViewNodes(arr.remove(index));
		return result;
	}

	public virtual TreeViewNodes move(int oldpos,int newpos) {
		TreeViewNodes result = new TreeViewNodes(arr.move(oldpos,newpos));
		return result;
	}

	public virtual TreeViewNodes concat(TreeViewNodes obj) {
		// Starts from this list and adds each element of obj in order through add, so an empty obj
		// returns the receiver itself. Example: [a] concat [b, c] gives [a, b, c] after two adds.
		TreeViewNodes result = this;

		for (int i = 0; i < obj.size(); i++) {
			result = result.add(obj.get(i));
		}

		return result;
	}

	public virtual TreeViewNode get(int ix) {
		TreeViewNode result = (TreeViewNode)arr.get(ix);
		return result;
	}

	public virtual int find(TreeViewNode elem) {
		int result = arr.find(elem);
		return result;
	}

	public override String ToString() {
		java.lang.StringBuffer sb=new java.lang.StringBuffer();

		sb.append("[");
		for (int i=0 ; i<size() ; i=i+1) {
			sb.append(get(i));
			// The separator is written only between elements, giving [] for an empty list and [a,
			// b] for two.
			if (i<size()-1) sb.append(", ");
		}
		sb.append("]");

		String result=sb.ToString();
		return result;
	}

	public override int GetHashCode() {
		int result = arr.GetHashCode();
		return result;
	}
}
}
