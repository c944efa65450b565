/*
 * Immutable model pairing an iteration expression text with a GroupByDialogItems list. Instances
 * come from create. setIterExprText and setItems each return a new model that keeps the other
 * field, so callers must hold on to the result. Both fields are checked for null wherever they are
 * set. Equality compares the text as a string and the list through GroupByDialogItems.eq, which
 * compares the wrapped arrays.
 */
namespace elmevio.ui.appLogic.mgrs.types {

	using ImmObject              = schema.runtime.datatypes.ImmObject;
	using ObjectArray            = schema.runtime.@internal.datatypes.ObjectArray;
	using SchemaException        = schema.runtime.err.SchemaException;

	[com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
	public class GroupByDialogM : ImmObject {
		
		const int TYPE_HASH = 914017295;
		int hash;
		readonly string iterExprText;
		readonly GroupByDialogItems items;

		GroupByDialogM
		(string iterExprText, GroupByDialogItems items) {
			this.iterExprText = iterExprText;
			this.items = items;
		}

	public static GroupByDialogM create
	(string iterExprText, GroupByDialogItems items) {
		SchemaException.ensure(iterExprText != null);
		SchemaException.ensure(items != null);

		return new GroupByDialogM(iterExprText, items);
	}

	public virtual string getIterExprText() {
		return iterExprText;
	}

	public virtual GroupByDialogItems getItems() {
		return items;
	}

	public virtual GroupByDialogM setIterExprText(string iterExprText) {
		SchemaException.ensure(iterExprText != null);

		return new GroupByDialogM(iterExprText, this.items);
	}

	public virtual GroupByDialogM setItems(GroupByDialogItems items) {
		SchemaException.ensure(items != null);

		return new GroupByDialogM(this.iterExprText, items);
	}

	public override bool Equals(object obj) {
		return obj is GroupByDialogM && eq((GroupByDialogM)obj);
	}

	/// <summary>
	/// Null gives false and the same reference gives true before any field is read. Otherwise the
	/// text is compared first, and the item lists only if the texts match.
	/// </summary>
	public virtual bool eq(GroupByDialogM obj) {
		if (obj == null)
			return false;
		if (this == obj)
			return true;
		return
			eqIterExprText(this, obj) &&
			eqItems(this, obj);
	}

	static bool eqIterExprText(GroupByDialogM o1, GroupByDialogM o2) {
		string f1 = o1.getIterExprText();
		string f2 = o2.getIterExprText();
		return (f1 == null ? f2 == null : (f2 != null && f1.Equals(f2)));
	}

	static bool eqItems(GroupByDialogM o1, GroupByDialogM o2) {
		GroupByDialogItems f1 = o1.getItems();
		GroupByDialogItems f2 = o2.getItems();
		return (f1 == null ? f2 == null : (f2 != null && f1.eq(f2)));
	}

	public override string ToString() {
		java.lang.StringBuffer sb = new java.lang.StringBuffer();

		sb.append("{");

		sb.append("iterExprText="); sb.append(getIterExprText()); sb.append(", ");
		sb.append("items="); sb.append(getItems());

		sb.append("}");
		return	sb.ToString();
	}

	/// <summary>
	/// Mixes the text hash and the list hash into TYPE_HASH by XOR, each offset by its own
	/// constant, and caches the result. A zero result is stored as TYPE_HASH, so zero keeps meaning
	/// "not computed".
	/// </summary>
	public override int GetHashCode() {
		if (hash == 0) {
			int h = TYPE_HASH;
			h ^= com.ms.vjsharp.lang.StringImpl.hashCode(iterExprText) + -176110262;
			h ^= items.GetHashCode() + -1604766608;
			
			hash = h != 0 ? h : TYPE_HASH;
		}
		return hash;
	}
}
}
