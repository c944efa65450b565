/*
 * Represents one immutable tree node. Its required fields are an id, display text, an editable
 * option, two int icon values and children, and its optional tooltip and data object may be null.
 * create and each set method build a fresh instance, checking the required reference fields for
 * null and passing the optional ones through unchecked; the receiver is never modified. Equality
 * compares all eight fields in declaration order, and GetHashCode folds the same fields into a
 * value cached in hash.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace elmevio.ui.compLib.types {
public class TreeViewNode : ImmObject {
	//Schema Type:  TreeViewNode
	private const int TYPE_HASH = -12963803;

	/// <summary>
	/// Lazily filled hash; zero marks it as not yet computed.
	/// </summary>
	private int hash = 0;

	private readonly String id;
	// id
	private readonly String textToDisplay;
	// textToDisplay
	private readonly EditableOption editableOption;
	// editableOption
	private readonly int expandedIcon;
	// expandedIcon
	private readonly int collapsedIcon;
	// collapsedIcon
	private readonly String tooltip;
	// tooltip
	private readonly ImmObject data;
	// data
	private readonly TreeChildren children;
	// children

	private TreeViewNode(String id, String textToDisplay, EditableOption editableOption, int expandedIcon, int collapsedIcon, String tooltip, ImmObject data, TreeChildren children) {
		this.id = id;
		this.textToDisplay = textToDisplay;
		this.editableOption = editableOption;
		this.expandedIcon = expandedIcon;
		this.collapsedIcon = collapsedIcon;
		this.tooltip = tooltip;
		this.data = data;
		this.children = children;
	}

	/// <summary>
	/// The int icon parameters cannot be null, so their ensure(true) checks always pass, and
	/// tooltipOrNull and dataOrNull are accepted as null without any check.
	/// </summary>
	public static TreeViewNode create(String id, String textToDisplay, EditableOption editableOption, int expandedIcon, int collapsedIcon, String tooltipOrNull, ImmObject dataOrNull, TreeChildren children) {
		SchemaException.ensure(id != null);
		SchemaException.ensure(textToDisplay != null);
		SchemaException.ensure(editableOption != null);
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(children != null);

		TreeViewNode val = new TreeViewNode(id, textToDisplay, editableOption, expandedIcon, collapsedIcon, tooltipOrNull, dataOrNull, children);

		return val;
	}

	// getters
	public virtual String getId() {
		String result = id;
		return result;
	}

	public virtual String getTextToDisplay() {
		String result = textToDisplay;
		return result;
	}

	public virtual EditableOption getEditableOption() {
		EditableOption result = editableOption;
		return result;
	}

	public virtual int getExpandedIcon() {
		int result = expandedIcon;
		return result;
	}

	public virtual int getCollapsedIcon() {
		int result = collapsedIcon;
		return result;
	}

	/// <summary>
	/// May return null, since create and setTooltip both accept a null tooltip.
	/// </summary>
	public virtual String tryGetTooltip() {
		String result = tooltip;
		return result;
	}

	/// <summary>
	/// May return null, because create and setData accept a null data object.
	/// </summary>
	public virtual ImmObject tryGetData() {
		ImmObject result = data;
		return result;
	}

	public virtual TreeChildren getChildren() {
		TreeChildren result = children;
		return result;
	}

	// "withers"
	public virtual TreeViewNode setId(String id) {
		SchemaException.ensure(id != null);

		// Each set method copies the other seven fields from this instance into a new node.
		// Chained calls such as node.setId(a).setTooltip(null) therefore produce two new nodes and
		// leave node untouched.
		TreeViewNode val = new TreeViewNode(id, textToDisplay, editableOption, expandedIcon, collapsedIcon, tooltip, data, children);

		return val;
	}

	public virtual TreeViewNode setTextToDisplay(String textToDisplay) {
		SchemaException.ensure(textToDisplay != null);

		TreeViewNode val = new TreeViewNode(id, textToDisplay, editableOption, expandedIcon, collapsedIcon, tooltip, data, children);

		return val;
	}

	public virtual TreeViewNode setEditableOption(EditableOption editableOption) {
		SchemaException.ensure(editableOption != null);

		TreeViewNode val = new TreeViewNode(id, textToDisplay, editableOption, expandedIcon, collapsedIcon, tooltip, data, children);

		return val;
	}

	public virtual TreeViewNode setExpandedIcon(int expandedIcon) {
		SchemaException.ensure(true);

		TreeViewNode val = new TreeViewNode(id, textToDisplay, editableOption, expandedIcon, collapsedIcon, tooltip, data, children);

		return val;
	}

	public virtual TreeViewNode setCollapsedIcon(int collapsedIcon) {
		SchemaException.ensure(true);

		TreeViewNode val = new TreeViewNode(id, textToDisplay, editableOption, expandedIcon, collapsedIcon, tooltip, data, children);

		return val;
	}

	/// <summary>
	/// Passing null clears the tooltip; unlike the required fields there is no check here.
	/// </summary>
	public virtual TreeViewNode setTooltip(String tooltipOrNull) {
		TreeViewNode val = new TreeViewNode(id, textToDisplay, editableOption, expandedIcon, collapsedIcon, tooltipOrNull, data, children);

		return val;
	}

	public virtual TreeViewNode setData(ImmObject dataOrNull) {
		TreeViewNode val = new TreeViewNode(id, textToDisplay, editableOption, expandedIcon, collapsedIcon, tooltip, dataOrNull, children);

		return val;
	}

	public virtual TreeViewNode setChildren(TreeChildren children) {
		SchemaException.ensure(children != null);

		TreeViewNode val = new TreeViewNode(id, textToDisplay, editableOption, expandedIcon, collapsedIcon, tooltip, data, children);

		return val;
	}

	public override bool Equals(Object obj) {
		bool result = (obj is TreeViewNode && eq((TreeViewNode) obj));
		return result;
	}

	public virtual bool eq(TreeViewNode obj) {
		bool result;
		// A null argument is unequal, and the same reference is equal without comparing any field.
		if (obj == null) {
			result = false;
		}
		else if (this == obj) {
			result = true;
		}
		else {
			// Fields are compared from id to children and && stops at the first mismatch, so two
			// nodes with different ids never reach the children comparison.
			result = eqId(this, obj) && eqTextToDisplay(this, obj) && eqEditableOption(this, obj) && eqExpandedIcon(this, obj) && eqCollapsedIcon(this, obj) && eqTooltip(this, obj) && eqData(this, obj) && eqChildren(this, obj);
		}

		return result;
	}

	private static bool eqId(TreeViewNode o1, TreeViewNode o2) {
		String f1 = o1.getId();
		String f2 = o2.getId();
		// Strings are compared by value through String.Equals, not by reference.
		bool result = (f1 == null ? f2 == null : f2 != null && f1.Equals(f2));
		return result;
	}

	private static bool eqTextToDisplay(TreeViewNode o1, TreeViewNode o2) {
		String f1 = o1.getTextToDisplay();
		String f2 = o2.getTextToDisplay();
		bool result = (f1 == null ? f2 == null : f2 != null && f1.Equals(f2));
		return result;
	}

	private static bool eqEditableOption(TreeViewNode o1, TreeViewNode o2) {
		EditableOption f1 = o1.getEditableOption();
		EditableOption f2 = o2.getEditableOption();
		bool result = (f1 == null ? f2 == null : f2 != null && f1.eq(f2));
		return result;
	}

	private static bool eqExpandedIcon(TreeViewNode o1, TreeViewNode o2) {
		int f1 = o1.getExpandedIcon();
		int f2 = o2.getExpandedIcon();
		bool result = (f1 == f2);
		return result;
	}

	private static bool eqCollapsedIcon(TreeViewNode o1, TreeViewNode o2) {
		int f1 = o1.getCollapsedIcon();
		int f2 = o2.getCollapsedIcon();
		bool result = (f1 == f2);
		return result;
	}

	private static bool eqTooltip(TreeViewNode o1, TreeViewNode o2) {
		String f1 = o1.tryGetTooltip();
		String f2 = o2.tryGetTooltip();
		bool result = (f1 == null ? f2 == null : f2 != null && f1.Equals(f2));
		return result;
	}

	private static bool eqData(TreeViewNode o1, TreeViewNode o2) {
		ImmObject f1 = o1.tryGetData();
		ImmObject f2 = o2.tryGetData();
		// Data uses the virtual Equals of whatever ImmObject it holds, whereas editableOption and
		// children use their typed eq.
		bool result = (f1 == null ? f2 == null : f2 != null && f1.Equals(f2));
		return result;
	}

	private static bool eqChildren(TreeViewNode o1, TreeViewNode o2) {
		TreeChildren f1 = o1.getChildren();
		TreeChildren f2 = o2.getChildren();
		bool result = (f1 == null ? f2 == null : f2 != null && f1.eq(f2));
		return result;
	}

	/// <summary>
	/// Produces {id=..., textToDisplay=..., ..., children=...} with every field in declaration
	/// order, including the optional tooltip and data.
	/// </summary>
	public override String ToString() {
		java.lang.StringBuffer buf = new java.lang.StringBuffer();
		buf.append("{");
		buf.append("id=");
		buf.append(getId());
		buf.append(", ");
		buf.append("textToDisplay=");
		buf.append(getTextToDisplay());
		buf.append(", ");
		buf.append("editableOption=");
		buf.append(getEditableOption());
		buf.append(", ");
		buf.append("expandedIcon=");
		buf.append(getExpandedIcon());
		buf.append(", ");
		buf.append("collapsedIcon=");
		buf.append(getCollapsedIcon());
		buf.append(", ");
		buf.append("tooltip=");
		buf.append(tryGetTooltip());
		buf.append(", ");
		buf.append("data=");
		buf.append(tryGetData());
		buf.append(", ");
		buf.append("children=");
		buf.append(getChildren());
		buf.append("}");
		String result = buf.ToString();
		return result;
	}

	public override int GetHashCode() {
		int r;
		if (hash == 0) {
			r = TYPE_HASH;

			// Strings are hashed with StringImpl.hashCode rather than String.GetHashCode, and each
			// field's term adds its own constant before being XORed into r.
			r ^= com.ms.vjsharp.lang.StringImpl.hashCode(id) + -1345880469;
			r ^= com.ms.vjsharp.lang.StringImpl.hashCode(textToDisplay) + 1614834634;
			r ^= editableOption.GetHashCode() + 340721993;
			r ^= expandedIcon + 1047356962;
			r ^= collapsedIcon + -681534432;
			// A null tooltip or data contributes only its constant term, which keeps the
			// computation from dereferencing a missing value.
			r ^= (((tooltip != null)) ? com.ms.vjsharp.lang.StringImpl.hashCode(tooltip) + 751218867 : 751218867);
			r ^= (((data != null)) ? data.GetHashCode() + -606122758 : -606122758);
			r ^= children.GetHashCode() + 160142159;

			// Zero is swapped for TYPE_HASH so that a result of zero does not look like an empty
			// cache on the next call.
			hash = r == 0 ? TYPE_HASH : r;
		}
		return hash;
	}

}
}
