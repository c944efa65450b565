/*
 * Describes one tree view entry as an immutable record: identifier, display text, editing option,
 * two icon numbers, an optional tooltip and data, and a TreeChildren value that holds a list of
 * further nodes or marks the subtree as none or lazy. Nodes are built through create and changed
 * through the set methods, each returning a new node. id, textToDisplay, editableOption and
 * children must be non-null, while tooltip and data may be null. Equality walks all eight fields
 * in order, and the hash mixes them all and is cached after first use.
 */
namespace elmevio.logic.intf.appliers
{
using System;
using SchemaException = schema.runtime.err.SchemaException;

public class TreeViewNode :
    schema.runtime.datatypes.ImmObject
{
    private const int TYPE_HASH = -12963803;
    /// <summary>
    /// Cached hash, where zero means not yet computed; every new instance, including those the
    /// setters return, starts at zero.
    /// </summary>
    private int hash;

    private readonly String id;
    private readonly String textToDisplay;
    private readonly EditableOption editableOption;
    /// <summary>
    /// Icon numbers carry no check, so any int is accepted.
    /// </summary>
    private readonly int expandedIcon;
    private readonly int collapsedIcon;
    private readonly String tooltip;
    /// <summary>
    /// Optional payload of any ImmObject type, null when absent.
    /// </summary>
    private readonly schema.runtime.datatypes.ImmObject data;
    /// <summary>
    /// Non-null on any node built through create or setChildren; an absent subtree is expressed
    /// with TreeChildren.createNone rather than null.
    /// </summary>
    private readonly TreeChildren children;

    private TreeViewNode(
        String id,
        String textToDisplay,
        EditableOption editableOption,
        int expandedIcon,
        int collapsedIcon,
        String tooltip,
        schema.runtime.datatypes.ImmObject data,
        TreeChildren children)
    {
        this.hash = 0;
        this.id = id;
        this.textToDisplay = textToDisplay;
        this.editableOption = editableOption;
        this.expandedIcon = expandedIcon;
        this.collapsedIcon = collapsedIcon;
        this.tooltip = tooltip;
        this.data = data;
        this.children = children;
    }

    public static TreeViewNode create(
        String id,
        String textToDisplay,
        EditableOption editableOption,
        int expandedIcon,
        int collapsedIcon,
        String tooltipOrNull,
        schema.runtime.datatypes.ImmObject dataOrNull,
        TreeChildren children)
    {
        // id, textToDisplay, editableOption and children must be non-null, while tooltip and data
        // are passed through even when null.
        SchemaException.ensure(id != null);
        SchemaException.ensure(textToDisplay != null);
        SchemaException.ensure(editableOption != null);
        // The two integer icon arguments have no constraint, so these checks always pass.
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        SchemaException.ensure(children != null);
        TreeViewNode result = new TreeViewNode(id, textToDisplay, editableOption, expandedIcon, collapsedIcon, tooltipOrNull, dataOrNull, children);
        return result;
    }

    public virtual String getId()
    {
        String result = id;
        return result;
    }

    public virtual String getTextToDisplay()
    {
        String result = textToDisplay;
        return result;
    }

    public virtual EditableOption getEditableOption()
    {
        EditableOption result = editableOption;
        return result;
    }

    public virtual int getExpandedIcon()
    {
        int result = expandedIcon;
        return result;
    }

    public virtual int getCollapsedIcon()
    {
        int result = collapsedIcon;
        return result;
    }

    /// <summary>
    /// May return null, as can tryGetData, so callers check before use.
    /// </summary>
    public virtual String tryGetTooltip()
    {
        String result = tooltip;
        return result;
    }

    public virtual schema.runtime.datatypes.ImmObject tryGetData()
    {
        schema.runtime.datatypes.ImmObject result = data;
        return result;
    }

    public virtual TreeChildren getChildren()
    {
        TreeChildren result = children;
        return result;
    }

    /// <summary>
    /// Each setter copies the other seven fields unchanged into a new node, leaving the original as
    /// it was; a chain such as node.setId("a").setTooltip(null) builds two new nodes.
    /// </summary>
    public virtual TreeViewNode setId(String id)
    {
        SchemaException.ensure(id != null);
        TreeViewNode result = new TreeViewNode(id, this.textToDisplay, this.editableOption, this.expandedIcon, this.collapsedIcon, this.tooltip, this.data, this.children);
        return result;
    }

    public virtual TreeViewNode setTextToDisplay(String textToDisplay)
    {
        SchemaException.ensure(textToDisplay != null);
        TreeViewNode result = new TreeViewNode(this.id, textToDisplay, this.editableOption, this.expandedIcon, this.collapsedIcon, this.tooltip, this.data, this.children);
        return result;
    }

    public virtual TreeViewNode setEditableOption(EditableOption editableOption)
    {
        SchemaException.ensure(editableOption != null);
        TreeViewNode result = new TreeViewNode(this.id, this.textToDisplay, editableOption, this.expandedIcon, this.collapsedIcon, this.tooltip, this.data, this.children);
        return result;
    }

    public virtual TreeViewNode setExpandedIcon(int expandedIcon)
    {
        SchemaException.ensure(true);
        TreeViewNode result = new TreeViewNode(this.id, this.textToDisplay, this.editableOption, expandedIcon, this.collapsedIcon, this.tooltip, this.data, this.children);
        return result;
    }

    public virtual TreeViewNode setCollapsedIcon(int collapsedIcon)
    {
        SchemaException.ensure(true);
        TreeViewNode result = new TreeViewNode(this.id, this.textToDisplay, this.editableOption, this.expandedIcon, collapsedIcon, this.tooltip, this.data, this.children);
        return result;
    }

    /// <summary>
    /// Accepts null, which yields a node without a tooltip.
    /// </summary>
    public virtual TreeViewNode setTooltip(String tooltipOrNull)
    {
        TreeViewNode result = new TreeViewNode(this.id, this.textToDisplay, this.editableOption, this.expandedIcon, this.collapsedIcon, tooltipOrNull, this.data, this.children);
        return result;
    }

    /// <summary>
    /// Accepts null, which yields a node without data.
    /// </summary>
    public virtual TreeViewNode setData(schema.runtime.datatypes.ImmObject dataOrNull)
    {
        TreeViewNode result = new TreeViewNode(this.id, this.textToDisplay, this.editableOption, this.expandedIcon, this.collapsedIcon, this.tooltip, dataOrNull, this.children);
        return result;
    }

    public virtual TreeViewNode setChildren(TreeChildren children)
    {
        SchemaException.ensure(children != null);
        TreeViewNode result = new TreeViewNode(this.id, this.textToDisplay, this.editableOption, this.expandedIcon, this.collapsedIcon, this.tooltip, this.data, children);
        return result;
    }

    public override bool Equals(Object obj)
    {
        bool result = (obj is TreeViewNode) && eq((TreeViewNode) obj);
        return result;
    }

    /// <summary>
    /// Returns false for a null argument and true for the same instance, in both cases before any
    /// field is read.
    /// </summary>
    public virtual bool eq(TreeViewNode obj)
    {
        bool result;
        if (obj == null) {
            result = false;
            }
        else if (ReferenceEquals(this, obj)) {
            result = true;
            }
        else {
            // Short-circuits in field order, so a differing id ends the comparison before the
            // other seven fields are read.
            result = eqId(this, obj) && eqTextToDisplay(this, obj) && eqEditableOption(this, obj) && eqExpandedIcon(this, obj) && eqCollapsedIcon(this, obj) && eqTooltip(this, obj) && eqData(this, obj) && eqChildren(this, obj); }
        return result;
    }

    private static bool eqId(TreeViewNode o1, TreeViewNode o2)
    {
        String x = o1.getId();
        String y = o2.getId();
        // Uses an ordinal, case-sensitive string comparison, so Root and root differ.
        bool result = (x == null ? y == null : x.Equals(y));
        return result;
    }

    private static bool eqTextToDisplay(TreeViewNode o1, TreeViewNode o2)
    {
        String x = o1.getTextToDisplay();
        String y = o2.getTextToDisplay();
        bool result = (x == null ? y == null : x.Equals(y));
        return result;
    }

    private static bool eqEditableOption(TreeViewNode o1, TreeViewNode o2)
    {
        EditableOption x = o1.getEditableOption();
        EditableOption y = o2.getEditableOption();
        // EditableOption and TreeChildren compare through their eq methods, while data below uses
        // the virtual Equals because its type is known only as ImmObject.
        bool result = (x == null ? y == null : y != null && x.eq(y));
        return result;
    }

    private static bool eqExpandedIcon(TreeViewNode o1, TreeViewNode o2)
    {
        int x = o1.getExpandedIcon();
        int y = o2.getExpandedIcon();
        bool result = (x == y);
        return result;
    }

    private static bool eqCollapsedIcon(TreeViewNode o1, TreeViewNode o2)
    {
        int x = o1.getCollapsedIcon();
        int y = o2.getCollapsedIcon();
        bool result = (x == y);
        return result;
    }

    private static bool eqTooltip(TreeViewNode o1, TreeViewNode o2)
    {
        String x = o1.tryGetTooltip();
        String y = o2.tryGetTooltip();
        // Two null tooltips count as equal, but a null tooltip against a non-null one does not.
        bool result = (x == null ? y == null : x.Equals(y));
        return result;
    }

    private static bool eqData(TreeViewNode o1, TreeViewNode o2)
    {
        schema.runtime.datatypes.ImmObject x = o1.tryGetData();
        schema.runtime.datatypes.ImmObject y = o2.tryGetData();
        bool result = (x == null ? y == null : y != null && x.Equals(y));
        return result;
    }

    private static bool eqChildren(TreeViewNode o1, TreeViewNode o2)
    {
        TreeChildren x = o1.getChildren();
        TreeChildren y = o2.getChildren();
        bool result = (x == null ? y == null : y != null && x.eq(y));
        return result;
    }

    public override String ToString()
    {
        // Emits all eight fields in declaration order, e.g. {id=n1, textToDisplay=Root, ...}, with
        // icons as numbers and children through TreeChildren.ToString, such as children=none.
        java.lang.StringBuffer sb = new java.lang.StringBuffer();
        sb.append("{");
        sb.append("id=");
        sb.append(this.getId());
        sb.append(", ");
        sb.append("textToDisplay=");
        sb.append(this.getTextToDisplay());
        sb.append(", ");
        sb.append("editableOption=");
        sb.append(this.getEditableOption());
        sb.append(", ");
        sb.append("expandedIcon=");
        sb.append(this.getExpandedIcon());
        sb.append(", ");
        sb.append("collapsedIcon=");
        sb.append(this.getCollapsedIcon());
        sb.append(", ");
        sb.append("tooltip=");
        sb.append(this.tryGetTooltip());
        sb.append(", ");
        sb.append("data=");
        sb.append(this.tryGetData());
        sb.append(", ");
        sb.append("children=");
        sb.append(this.getChildren());
        sb.append("}");
        String result = sb.ToString();
        return result;
    }

    public override int GetHashCode()
    {
        // Computed once per instance; if the XOR of all terms is zero, TYPE_HASH is stored instead
        // so the cache stays non-zero.
        if (hash == 0)
        {
            int result = TYPE_HASH;
            // Strings hash through StringImpl.hashCode rather than String.GetHashCode, and each
            // field's hash is offset by its own constant before the XOR.
            result = result ^ (com.ms.vjsharp.lang.StringImpl.hashCode(id) + -1345880469);
            result = result ^ (com.ms.vjsharp.lang.StringImpl.hashCode(textToDisplay) + 1614834634);
            result = result ^ (editableOption.GetHashCode() + 340721993);
            result = result ^ (expandedIcon + 1047356962);
            result = result ^ (collapsedIcon + -681534432);
            // Optional fields still contribute: a null tooltip or null data adds only its
            // constant, so absence also changes the hash.
            result = result ^ ((tooltip != null ? com.ms.vjsharp.lang.StringImpl.hashCode(tooltip) + 751218867 : 751218867));
            result = result ^ ((data == null ? -606122758 : data.GetHashCode() + -606122758));
            // Folds in the children's hash, which for the list case includes the TreeViewNodes
            // list's GetHashCode.
            result = result ^ (children.GetHashCode() + 160142159);
            hash = (result != 0 ? result : TYPE_HASH);
            }
        return hash;
    }
}
}
