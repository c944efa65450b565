/*
 * Typed list of GroupByDialogItem backed by an ObjectArray. Each add, put, insert, remove or move
 * returns a new GroupByDialogItems wrapping the array that the matching ObjectArray call returns.
 * The only methods that take elements are add, put and insert, and all three reject null, so this
 * class never stores a null item.
 */
namespace elmevio.ui.appLogic.mgrs.types {

	using ImmObject              = schema.runtime.datatypes.ImmObject;
	using ObjectArray            = schema.runtime.@internal.datatypes.ObjectArray;
	using SchemaException        = schema.runtime.err.SchemaException;

	[com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
	public class GroupByDialogItems : ImmObject {

		public static readonly GroupByDialogItems EMPTY =
				new GroupByDialogItems(ObjectArray.ZERO);

		readonly ObjectArray arr;

		GroupByDialogItems(ObjectArray arr) {
			this.arr = arr;
		}

		public GroupByDialogItems(
		) :
		this(ObjectArray.ZERO) { }

	/// <summary>
	/// Compares the wrapped arrays with ObjectArray.Equals. The Equals override filters out
	/// arguments of other types before calling this.
	/// </summary>
	public virtual bool eq(GroupByDialogItems obj) {
		return arr.Equals(obj.arr);
	}

	public override bool Equals(object obj) {
		return obj is GroupByDialogItems &&
				eq((GroupByDialogItems)obj);
	}

	public virtual int size() {
		return arr.size();
	}

	public virtual GroupByDialogItems add(GroupByDialogItem elem) {
		SchemaException.ensure(elem != null);

		return new GroupByDialogItems(arr.add(elem));
	}

	public virtual GroupByDialogItems put(
			int i, GroupByDialogItem elem) {
		SchemaException.ensure(elem != null);

		return new GroupByDialogItems(arr.put(i, elem));
	}

	public virtual GroupByDialogItems insert(
			int pos, GroupByDialogItem elem) {
		SchemaException.ensure(elem != null);

		return new GroupByDialogItems(arr.insert(pos, elem));
	}

	public virtual GroupByDialogItems remove(int index) {
		return new GroupByDialogItems(arr.remove(index));
	}

	public virtual GroupByDialogItems move(int oldpos, int newpos) {
		return new GroupByDialogItems(arr.move(oldpos, newpos));
	}

	/// <summary>
	/// Adds the items of obj one at a time through add, so each item passes the null check. When
	/// obj is empty, the receiver itself is returned.
	/// </summary>
	public virtual GroupByDialogItems concat(GroupByDialogItems obj) {
		GroupByDialogItems res = this;
		for (int i = 0; i < obj.size(); ++i) {
			res = res.add(obj.get(i));
		}
		return res;
	}

	public virtual GroupByDialogItem get(int ix) {
		return (GroupByDialogItem) arr.get(ix);
	}

	public virtual int find(GroupByDialogItem elem) {
		return arr.find(elem);
	}

	/// <summary>
	/// The separator follows every item except the last. One item prints as [x], and no items print
	/// as [].
	/// </summary>
	public override string ToString() {
		java.lang.StringBuffer sb = new java.lang.StringBuffer();
		sb.append("[");
		for (int i = 0; i < size(); ++i) {
			sb.append(get(i));
			if (i < (size() - 1)) sb.append(", ");
		}
		sb.append("]");
		return	sb.ToString();
	}

	public override int GetHashCode() {
		return	arr.GetHashCode();
	}
}
}
