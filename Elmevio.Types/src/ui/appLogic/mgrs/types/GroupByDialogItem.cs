/*
 * Immutable pair of an expression text and a GroupItemKind. It is built through create and changed
 * only through setExprText and setKind, each of which returns a new instance. A null for either
 * field is rejected at every entry, so GetHashCode can call kind.GetHashCode without a check.
 * Equality compares the text as a string and the kind through GroupItemKind.eq.
 */
namespace elmevio.ui.appLogic.mgrs.types {

	using ImmObject              = schema.runtime.datatypes.ImmObject;
	using ObjectArray            = schema.runtime.@internal.datatypes.ObjectArray;
	using SchemaException        = schema.runtime.err.SchemaException;

	[com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
	public class GroupByDialogItem : ImmObject {
		
		const int TYPE_HASH = -603425743;
		int hash;
		readonly string exprText;
		readonly GroupItemKind kind;

		GroupByDialogItem
		(string exprText, GroupItemKind kind) {
			this.exprText = exprText;
			this.kind = kind;
		}

	public static GroupByDialogItem create
	(string exprText, GroupItemKind kind) {
		SchemaException.ensure(exprText != null);
		SchemaException.ensure(kind != null);

		return new GroupByDialogItem(exprText, kind);
	}

	public virtual string getExprText() {
		return exprText;
	}

	public virtual GroupItemKind getKind() {
		return kind;
	}

	public virtual GroupByDialogItem setExprText(string exprText) {
		SchemaException.ensure(exprText != null);

		return new GroupByDialogItem(exprText, this.kind);
	}

	public virtual GroupByDialogItem setKind(GroupItemKind kind) {
		SchemaException.ensure(kind != null);

		return new GroupByDialogItem(this.exprText, kind);
	}

	public override bool Equals(object obj) {
		return obj is GroupByDialogItem && eq((GroupByDialogItem)obj);
	}

	/// <summary>
	/// Compares the text before the kind. The kinds are only compared once the texts already match.
	/// </summary>
	public virtual bool eq(GroupByDialogItem obj) {
		if (obj == null)
			return false;
		if (this == obj)
			return true;
		return
			eqExprText(this, obj) &&
			eqKind(this, obj);
	}

	static bool eqExprText(GroupByDialogItem o1, GroupByDialogItem o2) {
		string f1 = o1.getExprText();
		string f2 = o2.getExprText();
		return (f1 == null ? f2 == null : (f2 != null && f1.Equals(f2)));
	}

	static bool eqKind(GroupByDialogItem o1, GroupByDialogItem o2) {
		GroupItemKind f1 = o1.getKind();
		GroupItemKind f2 = o2.getKind();
		return (f1 == null ? f2 == null : (f2 != null && f1.eq(f2)));
	}

	public override string ToString() {
		java.lang.StringBuffer sb = new java.lang.StringBuffer();

		sb.append("{");

		sb.append("exprText="); sb.append(getExprText()); sb.append(", ");
		sb.append("kind="); sb.append(getKind());

		sb.append("}");
		return	sb.ToString();
	}

	/// <summary>
	/// Cached after first use. GroupItemKind hashes depend only on the variant, and its eq compares
	/// only the variant, so equal items always produce the same hash. A zero result is stored as
	/// TYPE_HASH, keeping zero reserved for "not computed".
	/// </summary>
	public override int GetHashCode() {
		if (hash == 0) {
			int h = TYPE_HASH;
			h ^= com.ms.vjsharp.lang.StringImpl.hashCode(exprText) + 871409170;
			h ^= kind.GetHashCode() + -605906716;
			
			hash = h != 0 ? h : TYPE_HASH;
		}
		return hash;
	}
}
}
