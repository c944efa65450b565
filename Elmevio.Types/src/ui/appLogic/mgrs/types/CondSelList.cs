/*
 * Defines immutable value types for dialog and manager logic: a conditional selection list and its
 * items, inputs for a conditional style modifier, a cancel-or-ok result carrying a database server
 * option, a list of such options, and inputs for a data limit. Each type keeps readonly fields
 * that only a private constructor sets. Public static create methods check the required fields
 * with SchemaException.ensure. Methods named setX return a fresh copy with one field replaced, so
 * callers chain setters instead of mutating. Equals filters by type and hands off to eq, which
 * compares field by field. Every type except the list computes GetHashCode lazily and caches it in
 * a mutable hash field.
 */
using java.lang;
namespace elmevio.ui.appLogic.mgrs.types
{


    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
    using elmevio.reportschema.document;
    /// <summary>
    /// Immutable record holding selection items, a selected index, a flag for showing the condition
    /// and content modifier selections. items and selections must be non-null, while selected is
    /// stored without any range check against items.
    /// </summary>
    [JavaInterfaces(new System.String[] {
        "1;schema/runtime/datatypes/ImmObject;"})]
    public class CondSelList : ImmObject
    {

        public virtual CondSelItems getItems()
        {
            CondSelItems result = this.items;
            return result;
        }

        public virtual int getSelected()
        {
            int result = this.selected;
            return result;
        }

        public virtual bool getShowCondition()
        {
            bool result = this.showCondition;
            return result;
        }

        public virtual elmevio.reportschema.document.ContentModifierDataArrays getSelections()
        {
            elmevio.reportschema.document.ContentModifierDataArrays result = this.selections;
            return result;
        }

        // Returns a new instance with items replaced and leaves this instance unchanged. The copy
        // starts with hash 0, so its hash is recomputed on first use. A null items is rejected by
        // SchemaException.ensure, which keeps the non-null rule that GetHashCode depends on.
        public virtual CondSelList setItems(CondSelItems items)
        {
            SchemaException.ensure(items != null);
            CondSelList result = new CondSelList(items, this.selected, this.showCondition, this.selections);
            return result;
        }

        // selected is copied as given; neither this setter nor create checks for negative or
        // out-of-range values.
        public virtual CondSelList setSelected(int selected)
        {
            CondSelList result = new CondSelList(this.items, selected, this.showCondition, this.selections);
            return result;
        }

        // Only the flag changes; items and selections are passed on by reference into the copy.
        public virtual CondSelList setShowCondition(bool showCondition)
        {
            CondSelList result = new CondSelList(this.items, this.selected, showCondition, this.selections);
            return result;
        }

        // A null selections is rejected here, as in create, because GetHashCode calls
        // selections.GetHashCode without a null check.
        public virtual CondSelList setSelections(elmevio.reportschema.document.ContentModifierDataArrays selections)
        {
            SchemaException.ensure(selections != null);
            CondSelList result = new CondSelList(this.items, this.selected, this.showCondition, selections);
            return result;
        }

        // Null or any other type fails the type test and yields false without reaching eq; a
        // matching object is compared field by field in eq.
        public override bool Equals(System.Object obj)
        {
            bool result = obj is CondSelList && this.eq((CondSelList) obj);
            return result;
        }

        // Returns false on null and true on the same reference before comparing any fields. Fields
        // are then compared in declaration order, and the && chain stops at the first field that
        // differs.
        public virtual bool eq(CondSelList obj)
        {
            bool result;
            if (obj == null)
            {
                result = false;
            }
            else if (System.Object.ReferenceEquals(this, obj))
            {
                result = true;
            }
            else
            {
                result = CondSelList.eqItems(this, obj) && CondSelList.eqSelected(this, obj) && CondSelList.eqShowCondition(this, obj) && CondSelList.eqSelections(this, obj);
            }
            return result;
        }

        // Two null items count as equal, one null as unequal, and otherwise CondSelItems.eq
        // decides. Instances built through create and the setters never hold null here.
        private static bool eqItems(CondSelList o1, CondSelList o2)
        {
            CondSelItems v1 = o1.getItems();
            CondSelItems v2 = o2.getItems();
            bool result = v1 == null ? v2 == null : v2 != null && v1.eq(v2);
            return result;
        }

        private static bool eqSelected(CondSelList o1, CondSelList o2)
        {
            int v1 = o1.getSelected();
            int v2 = o2.getSelected();
            bool result = v1 == v2;
            return result;
        }

        private static bool eqShowCondition(CondSelList o1, CondSelList o2)
        {
            bool v1 = o1.getShowCondition();
            bool v2 = o2.getShowCondition();
            bool result = v1 == v2;
            return result;
        }

        // Same null-tolerant pattern as eqItems, delegating to ContentModifierDataArrays.eq when
        // both values are present.
        private static bool eqSelections(CondSelList o1, CondSelList o2)
        {
            elmevio.reportschema.document.ContentModifierDataArrays v1 = o1.getSelections();
            elmevio.reportschema.document.ContentModifierDataArrays v2 = o2.getSelections();
            bool result = v1 == null ? v2 == null : v2 != null && v1.eq(v2);
            return result;
        }

        // Produces text such as {items=..., selected=2, showCondition=true, selections=...}, where
        // the nested values print through their own ToString.
        public override System.String ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("items=");
            sb.append((System.Object) this.getItems());
            sb.append(", ");
            sb.append("selected=");
            sb.append(this.getSelected());
            sb.append(", ");
            sb.append("showCondition=");
            sb.append(this.getShowCondition());
            sb.append(", ");
            sb.append("selections=");
            sb.append((System.Object) this.getSelections());
            sb.append("}");
            System.String result = sb.ToString();
            return result;
        }

        private const int TYPE_HASH = 103074422;

        // Computes the hash once and caches it in the hash field, with 0 as the not-yet-computed
        // marker. Because + binds tighter than ^, each step XORs tmp with (field hash + constant).
        // Every field that eq compares feeds in, so equal instances give equal hashes.
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int tmp = TYPE_HASH;
                tmp = tmp ^ this.items.GetHashCode() + -1604766608;
                tmp = tmp ^ this.selected + -307812373;
                // The boolean contributes one of two fixed values instead of a field hash, so true
                // and false move the result differently.
                tmp = tmp ^ (this.showCondition ? -171222194 : 171222193);
                tmp = tmp ^ this.selections.GetHashCode() + 545186231;
                // A computed result of 0 would look uncomputed and be recalculated on every call,
                // so it is replaced by TYPE_HASH, which is non-zero.
                this.hash = tmp != 0 ? tmp : TYPE_HASH;
            }
            int result = this.hash;
            return result;
        }

        // Calls ObjectImpl.clone first, then returns a shallow copy from
        // System.Object.MemberwiseClone. The copy shares the same field references and carries
        // over any cached hash, which stays valid because every other field is readonly.
        [JavaThrownExceptions(new System.String[] { "1;java/lang/CloneNotSupportedException;"})]
        [JavaFlags(4227076)]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            System.Object result = base.MemberwiseClone();
            return result;
        }

        // Mutable cache for GetHashCode, where 0 means not yet computed; it is the only field that
        // changes after construction.
        private int hash;

        private readonly CondSelItems items;

        private readonly int selected;

        private readonly bool showCondition;

        private readonly elmevio.reportschema.document.ContentModifierDataArrays selections;

        // Private, so instances come only from create and the setters. It performs no checks
        // itself and leaves the null rules to those callers.
        private CondSelList(CondSelItems items, int selected, bool showCondition, elmevio.reportschema.document.ContentModifierDataArrays selections)
        {
            this.hash = 0;
            this.items = items;
            this.selected = selected;
            this.showCondition = showCondition;
            this.selections = selections;
        }

        // Public entry point: rejects a null items or selections, then builds the instance.
        // selected and showCondition have no constraints.
        public static CondSelList create(CondSelItems items, int selected, bool showCondition, elmevio.reportschema.document.ContentModifierDataArrays selections)
        {
            SchemaException.ensure(items != null);
            SchemaException.ensure(selections != null);
            CondSelList result = new CondSelList(items, selected, showCondition, selections);
            return result;
        }
    } // class CondSelList

    /// <summary>
    /// Immutable pair of an integer i and a non-null label, using the same copy-on-set, field-wise
    /// equality and cached-hash pattern as CondSelList.
    /// </summary>
    [JavaInterfaces(new System.String[] {
        "1;schema/runtime/datatypes/ImmObject;"})]
    public class CondSelListItem : ImmObject
    {

        public virtual int getI()
        {
            int result = this.i;
            return result;
        }

        public virtual System.String getLabel()
        {
            System.String result = this.label;
            return result;
        }

        // i is taken as given, with no range check.
        public virtual CondSelListItem setI(int i)
        {
            CondSelListItem result = new CondSelListItem(i, this.label);
            return result;
        }

        // A null label is rejected, keeping the rule that GetHashCode and ToString rely on a
        // present label.
        public virtual CondSelListItem setLabel(System.String label)
        {
            SchemaException.ensure(label != null);
            CondSelListItem result = new CondSelListItem(this.i, label);
            return result;
        }

        public override bool Equals(System.Object obj)
        {
            bool result = obj is CondSelListItem && this.eq((CondSelListItem) obj);
            return result;
        }

        // Returns false on null and true on the same reference; otherwise both i and label must
        // match.
        public virtual bool eq(CondSelListItem obj)
        {
            bool result;
            if (obj == null)
            {
                result = false;
            }
            else if (System.Object.ReferenceEquals(this, obj))
            {
                result = true;
            }
            else
            {
                result = CondSelListItem.eqI(this, obj) && CondSelListItem.eqLabel(this, obj);
            }
            return result;
        }

        private static bool eqI(CondSelListItem o1, CondSelListItem o2)
        {
            int v1 = o1.getI();
            int v2 = o2.getI();
            bool result = v1 == v2;
            return result;
        }

        // Labels are compared by content through StringImpl.equals, not by reference, so two
        // separately built labels with the same characters are equal.
        private static bool eqLabel(CondSelListItem o1, CondSelListItem o2)
        {
            System.String v1 = o1.getLabel();
            System.String v2 = o2.getLabel();
            bool result = v1 == null ? v2 == null : v2 != null && StringImpl.equals(v1, (System.Object) v2);
            return result;
        }

        // Produces text such as {i=3, label=...}.
        public override System.String ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("i=");
            sb.append(this.getI());
            sb.append(", ");
            sb.append("label=");
            sb.append(this.getLabel());
            sb.append("}");
            System.String result = sb.ToString();
            return result;
        }

        private const int TYPE_HASH = 2035388073;

        // Hashes the label with StringImpl.hashCode, which matches the content-based equality in
        // eqLabel so that equal labels hash alike. The label is never null once built through
        // create or setLabel.
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int tmp = TYPE_HASH;
                // For example, with i = 0 this step is TYPE_HASH ^ (0 + -874699495), that is,
                // TYPE_HASH XOR the constant. Any other i changes the added value before the XOR.
                tmp = tmp ^ this.i + -874699495;
                tmp = tmp ^ StringImpl.hashCode(this.label) + -1602565212;
                // A zero result is swapped for TYPE_HASH so the zero sentinel in hash keeps
                // meaning "not computed".
                this.hash = tmp != 0 ? tmp : TYPE_HASH;
            }
            int result = this.hash;
            return result;
        }

        [JavaThrownExceptions(new System.String[] { "1;java/lang/CloneNotSupportedException;"})]
        [JavaFlags(4227076)]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            System.Object result = base.MemberwiseClone();
            return result;
        }

        private int hash;

        private readonly int i;

        private readonly System.String label;

        // Private: the only public ways in are create and the setters, which enforce the non-null
        // label.
        private CondSelListItem(int i, System.String label)
        {
            this.hash = 0;
            this.i = i;
            this.label = label;
        }

        public static CondSelListItem create(int i, System.String label)
        {
            SchemaException.ensure(label != null);
            CondSelListItem result = new CondSelListItem(i, label);
            return result;
        }
    } // class CondSelListItem

    /// <summary>
    /// Immutable inputs for a conditional style modifier. title and expr are required StringInput
    /// values, while modifier and gridCells may be null; the tryGet accessors mark the nullable
    /// ones.
    /// </summary>
    [JavaInterfaces(new System.String[] {
        "1;schema/runtime/datatypes/ImmObject;"})]
    public class CondSelModifierInputs : ImmObject
    {

        public virtual elmevio.ui.appLogic.dialog.types.StringInput getTitle()
        {
            elmevio.ui.appLogic.dialog.types.StringInput result = this.title;
            return result;
        }

        public virtual elmevio.ui.appLogic.dialog.types.StringInput getExpr()
        {
            elmevio.ui.appLogic.dialog.types.StringInput result = this.expr;
            return result;
        }

        // May return null when no modifier was supplied to create or setModifier.
        public virtual elmevio.reportschema.document.RSStyleModifier tryGetModifier()
        {
            elmevio.reportschema.document.RSStyleModifier result = this.modifier;
            return result;
        }

        // Returns null when grid cells were left unset, which is distinct from an explicit true or
        // false.
        public virtual java.lang.Boolean tryGetGridCells()
        {
            java.lang.Boolean result = this.gridCells;
            return result;
        }

        // A null title is rejected, as in create, because GetHashCode hashes title without a null
        // check.
        public virtual CondSelModifierInputs setTitle(elmevio.ui.appLogic.dialog.types.StringInput title)
        {
            SchemaException.ensure(title != null);
            CondSelModifierInputs result = new CondSelModifierInputs(title, this.expr, this.modifier, this.gridCells);
            return result;
        }

        public virtual CondSelModifierInputs setExpr(elmevio.ui.appLogic.dialog.types.StringInput expr)
        {
            SchemaException.ensure(expr != null);
            CondSelModifierInputs result = new CondSelModifierInputs(this.title, expr, this.modifier, this.gridCells);
            return result;
        }

        // Accepts null, which clears the modifier in the returned copy.
        public virtual CondSelModifierInputs setModifier(elmevio.reportschema.document.RSStyleModifier modifierOrNull)
        {
            CondSelModifierInputs result = new CondSelModifierInputs(this.title, this.expr, modifierOrNull, this.gridCells);
            return result;
        }

        // Accepts null. A null and a Boolean false compare unequal in eqGridCells and hash
        // differently.
        public virtual CondSelModifierInputs setGridCells(java.lang.Boolean gridCellsOrNull)
        {
            CondSelModifierInputs result = new CondSelModifierInputs(this.title, this.expr, this.modifier, gridCellsOrNull);
            return result;
        }

        public override bool Equals(System.Object obj)
        {
            bool result = obj is CondSelModifierInputs && this.eq((CondSelModifierInputs) obj);
            return result;
        }

        // Returns false on null and true on the same reference; otherwise compares title, expr,
        // modifier and gridCells in that order, stopping at the first mismatch.
        public virtual bool eq(CondSelModifierInputs obj)
        {
            bool result;
            if (obj == null)
            {
                result = false;
            }
            else if (System.Object.ReferenceEquals(this, obj))
            {
                result = true;
            }
            else
            {
                result = CondSelModifierInputs.eqTitle(this, obj) && CondSelModifierInputs.eqExpr(this, obj) && CondSelModifierInputs.eqModifier(this, obj) && CondSelModifierInputs.eqGridCells(this, obj);
            }
            return result;
        }

        private static bool eqTitle(CondSelModifierInputs o1, CondSelModifierInputs o2)
        {
            elmevio.ui.appLogic.dialog.types.StringInput v1 = o1.getTitle();
            elmevio.ui.appLogic.dialog.types.StringInput v2 = o2.getTitle();
            bool result = v1 == null ? v2 == null : v2 != null && v1.eq(v2);
            return result;
        }

        private static bool eqExpr(CondSelModifierInputs o1, CondSelModifierInputs o2)
        {
            elmevio.ui.appLogic.dialog.types.StringInput v1 = o1.getExpr();
            elmevio.ui.appLogic.dialog.types.StringInput v2 = o2.getExpr();
            bool result = v1 == null ? v2 == null : v2 != null && v1.eq(v2);
            return result;
        }

        // Both-null counts as equal, so two inputs that each lack a modifier still compare equal.
        private static bool eqModifier(CondSelModifierInputs o1, CondSelModifierInputs o2)
        {
            elmevio.reportschema.document.RSStyleModifier v1 = o1.tryGetModifier();
            elmevio.reportschema.document.RSStyleModifier v2 = o2.tryGetModifier();
            bool result = v1 == null ? v2 == null : v2 != null && v1.eq(v2);
            return result;
        }

        // The casts to System.Object make the null checks reference comparisons. When both values
        // are present, java.lang.Boolean.Equals compares the wrapped values.
        private static bool eqGridCells(CondSelModifierInputs o1, CondSelModifierInputs o2)
        {
            java.lang.Boolean v1 = o1.tryGetGridCells();
            java.lang.Boolean v2 = o2.tryGetGridCells();
            bool result = (System.Object) v1 == null ? (System.Object) v2 == null : (System.Object) v2 != null && v1.Equals((System.Object) v2);
            return result;
        }

        public override System.String ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("title=");
            sb.append((System.Object) this.getTitle());
            sb.append(", ");
            sb.append("expr=");
            sb.append((System.Object) this.getExpr());
            sb.append(", ");
            sb.append("modifier=");
            sb.append((System.Object) this.tryGetModifier());
            sb.append(", ");
            sb.append("gridCells=");
            sb.append((System.Object) this.tryGetGridCells());
            sb.append("}");
            System.String result = sb.ToString();
            return result;
        }

        private const int TYPE_HASH = -1848344712;

        // title and expr are hashed directly, since create and the setters keep them non-null. For
        // each nullable field, a null contributes the bare constant and a present value
        // contributes its hash plus that same constant. A null and a value whose hash is 0
        // therefore contribute alike, which affects only collisions, not agreement with eq.
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int tmp = TYPE_HASH;
                tmp = tmp ^ this.title.GetHashCode() + -1594921208;
                tmp = tmp ^ this.expr.GetHashCode() + -606070971;
                tmp = tmp ^ (this.modifier == null ? -2114897881 : this.modifier.GetHashCode() + -2114897881);
                tmp = tmp ^ ((System.Object) this.gridCells == null ? 2017900635 : this.gridCells.GetHashCode() + 2017900635);
                this.hash = tmp != 0 ? tmp : TYPE_HASH;
            }
            int result = this.hash;
            return result;
        }

        [JavaFlags(4227076)]
        [JavaThrownExceptions(new System.String[] { "1;java/lang/CloneNotSupportedException;"})]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            System.Object result = base.MemberwiseClone();
            return result;
        }

        private int hash;

        private readonly elmevio.ui.appLogic.dialog.types.StringInput title;

        private readonly elmevio.ui.appLogic.dialog.types.StringInput expr;

        private readonly elmevio.reportschema.document.RSStyleModifier modifier;

        private readonly java.lang.Boolean gridCells;

        private CondSelModifierInputs(elmevio.ui.appLogic.dialog.types.StringInput title, elmevio.ui.appLogic.dialog.types.StringInput expr, elmevio.reportschema.document.RSStyleModifier modifier, java.lang.Boolean gridCells)
        {
            this.hash = 0;
            this.title = title;
            this.expr = expr;
            this.modifier = modifier;
            this.gridCells = gridCells;
        }

        // Checks only title and expr; modifierOrNull and gridCellsOrNull pass through unchecked.
        public static CondSelModifierInputs create(elmevio.ui.appLogic.dialog.types.StringInput title, elmevio.ui.appLogic.dialog.types.StringInput expr, elmevio.reportschema.document.RSStyleModifier modifierOrNull, java.lang.Boolean gridCellsOrNull)
        {
            SchemaException.ensure(title != null);
            SchemaException.ensure(expr != null);
            CondSelModifierInputs result = new CondSelModifierInputs(title, expr, modifierOrNull, gridCellsOrNull);
            return result;
        }
    } // class CondSelModifierInputs

    /// <summary>
    /// Two-case result. Variant 0 is cancel, with no value; variant 1 is ok, carrying a
    /// DatabaseServerOption. Instances come only from createCancel, which returns one shared
    /// object, and from createOk.
    /// </summary>
    [JavaInterfaces(new System.String[] {
        "1;schema/runtime/datatypes/ImmObject;"})]
    public class DatabaseHistoryResult : ImmObject
    {

        public virtual bool isCancel()
        {
            bool result = this.variant == 0;
            return result;
        }

        public virtual bool isOk()
        {
            bool result = this.variant == 1;
            return result;
        }

        // Valid only for the ok case: on cancel, SchemaException.ensure rejects the call, so
        // callers check isOk first. The cast holds because only createOk stores a value.
        public virtual elmevio.config.DatabaseServerOption asOk()
        {
            SchemaException.ensure(this.isOk());
            elmevio.config.DatabaseServerOption result = (elmevio.config.DatabaseServerOption) this.value;
            return result;
        }

        // Branches on the variant. Any variant other than 0 or 1 reaches the throw built by
        // ocean.common.Err.errM.
        public  virtual void match()
        {
            if (this.isCancel())
            {
            }
            else if (this.isOk())
            {
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        // Follows the same branching as match, but the ok case also unpacks the value through
        // asOk.
        public  virtual void matchUnpack()
        {
            if (this.isCancel())
            {
            }
            else if (this.isOk())
            {
                elmevio.config.DatabaseServerOption optValue = this.asOk();
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        // Gives "cancel" or "ok(" followed by the option's text and ")". A variant outside 0 and 1
        // throws SchemaException.err().
        public override System.String ToString()
        {
            System.String result;
            if (this.isCancel())
            {
                result = "cancel";
            }
            else if (this.isOk())
            {
                result = "ok(" + this.asOk() + ")";
            }
            else
            {
                throw SchemaException.err();
            }
            return result;
        }

        private const int TYPE_HASH = -1946368010;

        // Equal when the variants match and the values match. Cancel values are both null; ok
        // values are compared with Equals on the option. Because createCancel hands out one shared
        // instance, two cancels meet at the reference check.
        public virtual bool eq(DatabaseHistoryResult obj)
        {
            bool result;
            if (obj == null)
            {
                result = false;
            }
            else if (System.Object.ReferenceEquals(this, obj))
            {
                result = true;
            }
            else
            {
                result = this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
            }
            return result;
        }

        // Null or a non-DatabaseHistoryResult gives false before eq runs.
        public override bool Equals(System.Object obj)
        {
            bool result = obj is DatabaseHistoryResult && this.eq((DatabaseHistoryResult) obj);
            return result;
        }

        // The seed depends only on the variant. Variant 0 gives 0 * (0 - 79) + 1601 = 1601, and
        // variant 1 gives 1 * (1 - 79) + 1601 = 1523. The seed is then XORed with the value's
        // hash, or with TYPE_HASH for cancel, whose value is null.
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int tmp = this.variant * (this.variant - 79) + 1601;
                // A string value is hashed with StringImpl.hashCode; any other value, including
                // the ok option, uses its own GetHashCode.
                tmp = tmp ^ (this.value != null ? this.value is System.String ? StringImpl.hashCode((System.String) this.value) : this.value.GetHashCode() : TYPE_HASH);
                // As in the other types, a zero result becomes TYPE_HASH so the cache sentinel
                // stays unambiguous.
                this.hash = tmp != 0 ? tmp : TYPE_HASH;
            }
            int result = this.hash;
            return result;
        }

        // Single shared cancel instance. Since it is immutable, every caller of createCancel can
        // share it, and its hash is computed only once.
        private static readonly DatabaseHistoryResult CONST_CANCEL = new DatabaseHistoryResult(0);

        [JavaThrownExceptions(new System.String[] { "1;java/lang/CloneNotSupportedException;"})]
        [JavaFlags(4227076)]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            System.Object result = base.MemberwiseClone();
            return result;
        }

        private int hash;

        // 0 for cancel and 1 for ok; set once in a constructor and read by isCancel, isOk, eq and
        // GetHashCode.
        private readonly int variant;

        // null for cancel and the DatabaseServerOption for ok. It is typed as object, so asOk
        // casts it back.
        private readonly System.Object value;

        private DatabaseHistoryResult(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        // Rejects a null value, so createOk(null) fails here instead of building an ok that
        // carries no option.
        private DatabaseHistoryResult(int variant, System.Object value)
        {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static DatabaseHistoryResult createCancel()
        {
            DatabaseHistoryResult result = DatabaseHistoryResult.CONST_CANCEL;
            return result;
        }

        public static DatabaseHistoryResult createOk(elmevio.config.DatabaseServerOption value)
        {
            DatabaseHistoryResult result = new DatabaseHistoryResult(1, value);
            return result;
        }
    } // class DatabaseHistoryResult

    /// <summary>
    /// Immutable list of DatabaseServerOption backed by an ObjectArray. Each change operation wraps
    /// whatever array the matching ObjectArray operation returns in a new list, leaving this list
    /// as it was.
    /// </summary>
    [JavaInterfaces(new System.String[] {
        "1;schema/runtime/datatypes/ImmObject;"})]
    public class DatabaseServerOptionList : ImmObject
    {

        // Equality delegates wholly to the backing ObjectArray: two lists are equal when their
        // arrays are equal by ObjectArray.Equals. obj is dereferenced directly, so callers must
        // pass a non-null list; Equals screens out null through its type check.
        public virtual bool eq(DatabaseServerOptionList obj)
        {
            bool result = this.arr.Equals(obj.arr);
            return result;
        }

        public override bool Equals(System.Object obj)
        {
            bool result = obj is DatabaseServerOptionList && this.eq((DatabaseServerOptionList) obj);
            return result;
        }

        public virtual int size()
        {
            int result = this.arr.size();
            return result;
        }

        // Null elements are rejected here and in put and insert. A list built only through these
        // methods therefore never yields null from get.
        public virtual DatabaseServerOptionList add(elmevio.config.DatabaseServerOption elem)
        {
            SchemaException.ensure(elem != null);
            DatabaseServerOptionList result = new DatabaseServerOptionList(this.arr.add(elem));
            return result;
        }

        // Index handling for put, insert, remove and move is left to the ObjectArray operation of
        // the same name.
        public virtual DatabaseServerOptionList put(int i, elmevio.config.DatabaseServerOption elem)
        {
            SchemaException.ensure(elem != null);
            DatabaseServerOptionList result = new DatabaseServerOptionList(this.arr.put(i, elem));
            return result;
        }

        public virtual DatabaseServerOptionList insert(int pos, elmevio.config.DatabaseServerOption elem)
        {
            SchemaException.ensure(elem != null);
            DatabaseServerOptionList result = new DatabaseServerOptionList(this.arr.insert(pos, elem));
            return result;
        }

        public virtual DatabaseServerOptionList remove(int index)
        {
            DatabaseServerOptionList result = new DatabaseServerOptionList(this.arr.remove(index));
            return result;
        }

        public virtual DatabaseServerOptionList move(int oldpos, int newpos)
        {
            DatabaseServerOptionList result = new DatabaseServerOptionList(this.arr.move(oldpos, newpos));
            return result;
        }

        // Appends each element of obj in order by repeated add, building one intermediate list per
        // element. If obj is empty, this same instance is returned. Since lists are immutable,
        // obj.size() stays fixed even when obj is this, so concatenating [a, b] with itself gives
        // [a, b, a, b].
        public virtual DatabaseServerOptionList concat(DatabaseServerOptionList obj)
        {
            DatabaseServerOptionList acc = this;
            for (int i = 0; i < obj.size(); i++)
            {
                acc = acc.add(obj.get(i));
            }
            return acc;
        }

        // Casts the stored object back to DatabaseServerOption; add, put and insert only ever
        // store that type.
        public virtual elmevio.config.DatabaseServerOption get(int ix)
        {
            elmevio.config.DatabaseServerOption result = (elmevio.config.DatabaseServerOption) this.arr.get(ix);
            elmevio.config.DatabaseServerOption elem = result;
            return elem;
        }

        public virtual int find(elmevio.config.DatabaseServerOption elem)
        {
            int result = this.arr.find(elem);
            return result;
        }

        // Joins the elements with ", " inside brackets. An empty list prints [], and a single
        // element prints with no separator.
        public override System.String ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("[");
            for (int i = 0; i < this.size(); i++)
            {
                sb.append((System.Object) this.get(i));
                if (i < this.size() - 1)
                {
                    sb.append(", ");
                }
            }
            sb.append("]");
            System.String result = sb.ToString();
            return result;
        }

        // Uses the array's hash, which keeps hashing consistent with eq because both depend only
        // on arr.
        public override int GetHashCode()
        {
            int result = this.arr.GetHashCode();
            return result;
        }

        [JavaFlags(4227076)]
        [JavaThrownExceptions(new System.String[] { "1;java/lang/CloneNotSupportedException;"})]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            System.Object result = base.MemberwiseClone();
            return result;
        }

        // Shared empty list. Because add returns a new list, EMPTY itself never changes and can
        // serve as the starting point for building lists.
        public static readonly DatabaseServerOptionList EMPTY = new DatabaseServerOptionList();

        private readonly ObjectArray arr;

        private DatabaseServerOptionList(ObjectArray arr)
        {
            this.arr = arr;
        }

        // Starts from ObjectArray.ZERO, giving an empty list built the same way as EMPTY.
        public DatabaseServerOptionList()
            : this(ObjectArray.ZERO)
        {
        }
    } // class DatabaseServerOptionList

    /// <summary>
    /// Immutable pair of a DataLimitKind and an IntInput limit, both required non-null, using the
    /// same copy-on-set, field-wise equality and cached hash as the other records.
    /// </summary>
    [JavaInterfaces(new System.String[] {
        "1;schema/runtime/datatypes/ImmObject;"})]
    public class DataLimitInputs : ImmObject
    {

        public virtual DataLimitKind getKind()
        {
            DataLimitKind result = this.kind;
            return result;
        }

        public virtual elmevio.ui.appLogic.dialog.types.IntInput getLimit()
        {
            elmevio.ui.appLogic.dialog.types.IntInput result = this.limit;
            return result;
        }

        // A null kind is rejected so that GetHashCode can hash kind without a null check.
        public virtual DataLimitInputs setKind(DataLimitKind kind)
        {
            SchemaException.ensure(kind != null);
            DataLimitInputs result = new DataLimitInputs(kind, this.limit);
            return result;
        }

        public virtual DataLimitInputs setLimit(elmevio.ui.appLogic.dialog.types.IntInput limit)
        {
            SchemaException.ensure(limit != null);
            DataLimitInputs result = new DataLimitInputs(this.kind, limit);
            return result;
        }

        public override bool Equals(System.Object obj)
        {
            bool result = obj is DataLimitInputs && this.eq((DataLimitInputs) obj);
            return result;
        }

        // Returns false on null and true on the same reference; otherwise both kind and limit must
        // match through their own eq methods.
        public virtual bool eq(DataLimitInputs obj)
        {
            bool result;
            if (obj == null)
            {
                result = false;
            }
            else if (System.Object.ReferenceEquals(this, obj))
            {
                result = true;
            }
            else
            {
                result = DataLimitInputs.eqKind(this, obj) && DataLimitInputs.eqLimit(this, obj);
            }
            return result;
        }

        private static bool eqKind(DataLimitInputs o1, DataLimitInputs o2)
        {
            DataLimitKind v1 = o1.getKind();
            DataLimitKind v2 = o2.getKind();
            bool result = v1 == null ? v2 == null : v2 != null && v1.eq(v2);
            return result;
        }

        private static bool eqLimit(DataLimitInputs o1, DataLimitInputs o2)
        {
            elmevio.ui.appLogic.dialog.types.IntInput v1 = o1.getLimit();
            elmevio.ui.appLogic.dialog.types.IntInput v2 = o2.getLimit();
            bool result = v1 == null ? v2 == null : v2 != null && v1.eq(v2);
            return result;
        }

        public override System.String ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("kind=");
            sb.append((System.Object) this.getKind());
            sb.append(", ");
            sb.append("limit=");
            sb.append((System.Object) this.getLimit());
            sb.append("}");
            System.String result = sb.ToString();
            return result;
        }

        private const int TYPE_HASH = 246072154;

        // Both fields are hashed directly, since they are never null once built; each step XORs
        // tmp with the field hash plus its constant. A zero result falls back to TYPE_HASH, as
        // elsewhere.
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int tmp = TYPE_HASH;
                tmp = tmp ^ this.kind.GetHashCode() + -605906716;
                tmp = tmp ^ this.limit.GetHashCode() + -1602316181;
                this.hash = tmp != 0 ? tmp : TYPE_HASH;
            }
            int result = this.hash;
            return result;
        }

        [JavaFlags(4227076)]
        [JavaThrownExceptions(new System.String[] { "1;java/lang/CloneNotSupportedException;"})]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            System.Object result = base.MemberwiseClone();
            return result;
        }

        private int hash;

        private readonly DataLimitKind kind;

        private readonly elmevio.ui.appLogic.dialog.types.IntInput limit;

        private DataLimitInputs(DataLimitKind kind, elmevio.ui.appLogic.dialog.types.IntInput limit)
        {
            this.hash = 0;
            this.kind = kind;
            this.limit = limit;
        }

        // Rejects a null kind or limit before building; together with the two setters, this keeps
        // both fields non-null for the lifetime of every instance.
        public static DataLimitInputs create(DataLimitKind kind, elmevio.ui.appLogic.dialog.types.IntInput limit)
        {
            SchemaException.ensure(kind != null);
            SchemaException.ensure(limit != null);
            DataLimitInputs result = new DataLimitInputs(kind, limit);
            return result;
        }
    } // class DataLimitInputs
} // namespace elmevio.ui.appLogic.mgrs.types
