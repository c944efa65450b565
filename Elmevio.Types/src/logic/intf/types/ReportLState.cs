/*
 * Holds one immutable snapshot of six values and replaces it rather than changing it. create
 * checks every object argument and calls the private constructor, and each setter copies the
 * current fields into a new instance with one value swapped. Equality runs from Equals into eq,
 * which chains six static helpers; each helper reads a field through its getter and compares it
 * with that field's own eq. GetHashCode folds all six fields into an int on first use and caches
 * it, and ToString lists them in declaration order. Adding a field means changing the constructor,
 * create, every setter, eq, ToString and GetHashCode together.
 */
using System;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.odl.intf.types.query;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common; 
namespace elmevio.logic.intf.types
{
    /// <summary>
    /// Immutable editor-local state: expression info, a selection flag, selection data, a links
    /// path, an entity stack and a chart selection. Every object field is non-null on any instance
    /// built through create or a setter.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ReportLState : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Seeds every hash computation and also replaces a computed hash of 0. It must stay
        /// non-zero, or a zero result would be cached as 0 and recomputed on every call.
        /// </summary>
        private const System.Int32 TYPE_HASH = 536876537;
        /// <summary>
        /// Cached hash value. A value of 0 means it has not been computed yet.
        /// </summary>
        private System.Int32 hash;
        /// <summary>
        /// The six fields are readonly and set only in the constructor, so an instance's references
        /// never change after it is built. Only create and the setters decide what goes into them.
        /// </summary>
        private readonly elmevio.logic.intf.types.ExprInfoOption expr;
        private readonly System.Boolean isSelection;
        private readonly elmevio.reportschema.document.ContentModifierDataArrays selections;
        private readonly elmevio.reportschema.document.RSContentLinksPath links;
        private readonly elmevio.odl.intf.types.query.EntityStack entityStack;
        private readonly elmevio.reportschema.selAndPtrs.RSChartElemPtr chartSelection;

        /// <summary>
        /// Performs no checks of its own. Every caller in this class has checked the object
        /// arguments first, so the non-null rule holds only while any new method that calls this
        /// constructor keeps that pattern.
        /// </summary>
        private ReportLState(elmevio.logic.intf.types.ExprInfoOption expr, System.Boolean isSelection, elmevio.reportschema.document.ContentModifierDataArrays selections, elmevio.reportschema.document.RSContentLinksPath links, elmevio.odl.intf.types.query.EntityStack entityStack, elmevio.reportschema.selAndPtrs.RSChartElemPtr chartSelection)
        {
            // Starts with an empty cache, so the first GetHashCode call computes the value.
            hash = 0;
            this.expr = expr;
            this.isSelection = isSelection;
            this.selections = selections;
            this.links = links;
            this.entityStack = entityStack;
            this.chartSelection = chartSelection;
        }

        /// <summary>
        /// All object arguments must be non-null. isSelection is a bool and cannot be null, so its
        /// ensure always passes.
        /// </summary>
        public static elmevio.logic.intf.types.ReportLState create(elmevio.logic.intf.types.ExprInfoOption expr, System.Boolean isSelection, elmevio.reportschema.document.ContentModifierDataArrays selections, elmevio.reportschema.document.RSContentLinksPath links, elmevio.odl.intf.types.query.EntityStack entityStack, elmevio.reportschema.selAndPtrs.RSChartElemPtr chartSelection)
        {
            // The checks run in parameter order, so when several arguments are null, expr fails
            // before selections, selections before links, and so on. No instance is built until
            // all of them pass.
            schema.runtime.err.SchemaException.ensure(expr != null);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(selections != null);
            schema.runtime.err.SchemaException.ensure(links != null);
            schema.runtime.err.SchemaException.ensure(entityStack != null);
            schema.runtime.err.SchemaException.ensure(chartSelection != null);
            // Each call returns a fresh instance, so two creates with equal arguments give states
            // that are eq but not reference-equal.
            elmevio.logic.intf.types.ReportLState o = new elmevio.logic.intf.types.ReportLState(expr, isSelection, selections, links, entityStack, chartSelection);
            return o;
        }

        /// <summary>
        /// Getters hand out the stored reference, not a copy. Callers therefore share the field
        /// objects with this state and with every state derived from it through a setter.
        /// </summary>
        public virtual elmevio.logic.intf.types.ExprInfoOption getExpr()
        {
            elmevio.logic.intf.types.ExprInfoOption v = this.expr;
            return v;
        }

        public virtual System.Boolean getIsSelection()
        {
            System.Boolean v = this.isSelection;
            return v;
        }

        public virtual elmevio.reportschema.document.ContentModifierDataArrays getSelections()
        {
            elmevio.reportschema.document.ContentModifierDataArrays v = this.selections;
            return v;
        }

        public virtual elmevio.reportschema.document.RSContentLinksPath getLinks()
        {
            elmevio.reportschema.document.RSContentLinksPath v = this.links;
            return v;
        }

        public virtual elmevio.odl.intf.types.query.EntityStack getEntityStack()
        {
            elmevio.odl.intf.types.query.EntityStack v = this.entityStack;
            return v;
        }

        public virtual elmevio.reportschema.selAndPtrs.RSChartElemPtr getChartSelection()
        {
            elmevio.reportschema.selAndPtrs.RSChartElemPtr v = this.chartSelection;
            return v;
        }

        /// <summary>
        /// Each setter builds a new state with one field replaced. The other fields are shared by
        /// reference, and the receiver is never modified.
        /// </summary>
        public virtual elmevio.logic.intf.types.ReportLState setExpr(elmevio.logic.intf.types.ExprInfoOption expr)
        {
            // Only the new expr is checked. The other five values come from this instance, which
            // already passed the same checks when it was built.
            schema.runtime.err.SchemaException.ensure(expr != null);
            elmevio.logic.intf.types.ReportLState o = new elmevio.logic.intf.types.ReportLState(expr, this.isSelection, this.selections, this.links, this.entityStack, this.chartSelection);
            return o;
        }

        /// <summary>
        /// Any bool is accepted, because this ensure always passes.
        /// </summary>
        public virtual elmevio.logic.intf.types.ReportLState setIsSelection(System.Boolean isSelection)
        {
            schema.runtime.err.SchemaException.ensure(true);
            // Passing the current value still allocates a new instance. No setter returns early
            // when nothing changes, so a caller that needs to detect an unchanged state must
            // compare with eq.
            elmevio.logic.intf.types.ReportLState o = new elmevio.logic.intf.types.ReportLState(this.expr, isSelection, this.selections, this.links, this.entityStack, this.chartSelection);
            return o;
        }

        public virtual elmevio.logic.intf.types.ReportLState setSelections(elmevio.reportschema.document.ContentModifierDataArrays selections)
        {
            schema.runtime.err.SchemaException.ensure(selections != null);
            elmevio.logic.intf.types.ReportLState o = new elmevio.logic.intf.types.ReportLState(this.expr, this.isSelection, selections, this.links, this.entityStack, this.chartSelection);
            return o;
        }

        public virtual elmevio.logic.intf.types.ReportLState setLinks(elmevio.reportschema.document.RSContentLinksPath links)
        {
            schema.runtime.err.SchemaException.ensure(links != null);
            elmevio.logic.intf.types.ReportLState o = new elmevio.logic.intf.types.ReportLState(this.expr, this.isSelection, this.selections, links, this.entityStack, this.chartSelection);
            return o;
        }

        public virtual elmevio.logic.intf.types.ReportLState setEntityStack(elmevio.odl.intf.types.query.EntityStack entityStack)
        {
            schema.runtime.err.SchemaException.ensure(entityStack != null);
            elmevio.logic.intf.types.ReportLState o = new elmevio.logic.intf.types.ReportLState(this.expr, this.isSelection, this.selections, this.links, entityStack, this.chartSelection);
            return o;
        }

        public virtual elmevio.logic.intf.types.ReportLState setChartSelection(elmevio.reportschema.selAndPtrs.RSChartElemPtr chartSelection)
        {
            schema.runtime.err.SchemaException.ensure(chartSelection != null);
            elmevio.logic.intf.types.ReportLState o = new elmevio.logic.intf.types.ReportLState(this.expr, this.isSelection, this.selections, this.links, this.entityStack, chartSelection);
            return o;
        }

        /// <summary>
        /// Accepts only a ReportLState (or a subclass) and defers to eq. For any non-null argument
        /// of this type it therefore agrees with eq.
        /// </summary>
        public override System.Boolean Equals(System.Object obj)
        {
            // The is test also rejects null, so Equals(null) returns false without calling eq.
            System.Boolean b = obj is elmevio.logic.intf.types.ReportLState && this.eq((elmevio.logic.intf.types.ReportLState)obj);
            return b;
        }

        /// <summary>
        /// Checks fields in declaration order and stops at the first mismatch. Object fields are
        /// compared with their own eq, not Equals.
        /// </summary>
        public virtual System.Boolean eq(elmevio.logic.intf.types.ReportLState obj)
        {
            if (obj == null) { return false; }
            // The reference check makes x.eq(x) return true at once and skips all six field
            // comparisons.
            if (this == obj) { return true; }
            // Because && short-circuits, a state that differs in expr never reaches the flag or
            // any later field. Reordering this chain changes which helpers run, but not the
            // result.
            System.Boolean b = elmevio.logic.intf.types.ReportLState.eqExpr(this, obj) && elmevio.logic.intf.types.ReportLState.eqIsSelection(this, obj) && elmevio.logic.intf.types.ReportLState.eqSelections(this, obj) && elmevio.logic.intf.types.ReportLState.eqLinks(this, obj) && elmevio.logic.intf.types.ReportLState.eqEntityStack(this, obj) && elmevio.logic.intf.types.ReportLState.eqChartSelection(this, obj);
            return b;
        }

        private static System.Boolean eqExpr(elmevio.logic.intf.types.ReportLState o1, elmevio.logic.intf.types.ReportLState o2)
        {
            elmevio.logic.intf.types.ExprInfoOption t1 = o1.getExpr();
            elmevio.logic.intf.types.ExprInfoOption t2 = o2.getExpr();
            // Two null values count as equal, and a null against a non-null counts as different.
            // On instances built through create neither side is null, so this reduces to
            // t1.eq(t2).
            System.Boolean b = t1 == null ? t2 == null : t2 != null && t1.eq(t2);
            return b;
        }

        private static System.Boolean eqIsSelection(elmevio.logic.intf.types.ReportLState o1, elmevio.logic.intf.types.ReportLState o2)
        {
            System.Boolean v1 = o1.getIsSelection();
            System.Boolean v2 = o2.getIsSelection();
            // The flag is a value type with no eq of its own, so it is compared directly.
            System.Boolean b = v1 == v2;
            return b;
        }

        private static System.Boolean eqSelections(elmevio.logic.intf.types.ReportLState o1, elmevio.logic.intf.types.ReportLState o2)
        {
            elmevio.reportschema.document.ContentModifierDataArrays t1 = o1.getSelections();
            elmevio.reportschema.document.ContentModifierDataArrays t2 = o2.getSelections();
            // Same null handling as eqExpr. The comparison goes through the selections type's eq,
            // so that type decides what counts as equal selection data.
            System.Boolean b = t1 == null ? t2 == null : t2 != null && t1.eq(t2);
            return b;
        }

        private static System.Boolean eqLinks(elmevio.logic.intf.types.ReportLState o1, elmevio.logic.intf.types.ReportLState o2)
        {
            elmevio.reportschema.document.RSContentLinksPath t1 = o1.getLinks();
            elmevio.reportschema.document.RSContentLinksPath t2 = o2.getLinks();
            System.Boolean b = t1 == null ? t2 == null : t2 != null && t1.eq(t2);
            return b;
        }

        private static System.Boolean eqEntityStack(elmevio.logic.intf.types.ReportLState o1, elmevio.logic.intf.types.ReportLState o2)
        {
            elmevio.odl.intf.types.query.EntityStack t1 = o1.getEntityStack();
            elmevio.odl.intf.types.query.EntityStack t2 = o2.getEntityStack();
            System.Boolean b = t1 == null ? t2 == null : t2 != null && t1.eq(t2);
            return b;
        }

        private static System.Boolean eqChartSelection(elmevio.logic.intf.types.ReportLState o1, elmevio.logic.intf.types.ReportLState o2)
        {
            elmevio.reportschema.selAndPtrs.RSChartElemPtr t1 = o1.getChartSelection();
            elmevio.reportschema.selAndPtrs.RSChartElemPtr t2 = o2.getChartSelection();
            System.Boolean b = t1 == null ? t2 == null : t2 != null && t1.eq(t2);
            return b;
        }

        public override System.String ToString()
        {
            // The result has the form {expr=..., isSelection=true, selections=..., links=...,
            // entityStack=..., chartSelection=...}. Each object field is rendered by its own
            // string conversion, and the flag appears as true or false.
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("expr=");
            sb.append(this.getExpr());
            sb.append(", ");
            sb.append("isSelection=");
            sb.append(this.getIsSelection());
            sb.append(", ");
            sb.append("selections=");
            sb.append(this.getSelections());
            sb.append(", ");
            sb.append("links=");
            sb.append(this.getLinks());
            sb.append(", ");
            sb.append("entityStack=");
            sb.append(this.getEntityStack());
            sb.append(", ");
            sb.append("chartSelection=");
            sb.append(this.getChartSelection());
            sb.append("}");
            System.String x = sb.ToString();
            return x;
        }

        /// <summary>
        /// The hash is computed once from all six fields, each combined with its own offset, and
        /// then cached.
        /// </summary>
        public override System.Int32 GetHashCode()
        {
            // The cache uses 0 as its empty marker instead of a separate flag, which is why the
            // zero replacement further down is needed.
            if (hash == 0)
            {
                System.Int32 h = TYPE_HASH;
                // Each object field's hash gets a fixed offset before the XOR. In an unchecked
                // context the addition wraps around on overflow. For example, an expr hash of 0
                // contributes -606070971 here.
                h = h ^ (expr.GetHashCode() + -606070971);
                // A false flag contributes 1041187789 and a true flag contributes -1041187790,
                // which is ~1041187789. Flipping the flag therefore inverts every bit of the
                // running hash.
                h = h ^ (!isSelection ? 1041187789 : -1041187790);
                // XOR does not depend on order, so these lines could be rearranged without
                // changing the result. The distinct offsets keep two fields with equal hashes from
                // cancelling each other out.
                h = h ^ (selections.GetHashCode() + 545186231);
                h = h ^ (links.GetHashCode() + -1602315159);
                h = h ^ (entityStack.GetHashCode() + 766962965);
                // eq compares fields with eq, but this method uses GetHashCode. States that are eq
                // therefore get equal hashes only if each field type's GetHashCode agrees with its
                // eq.
                h = h ^ (chartSelection.GetHashCode() + -726618978);
                // A computed 0 is replaced by TYPE_HASH, so the cache never reads as empty again.
                hash = h != 0 ? h : TYPE_HASH;
            }
            // Once the cache is filled, calls return it without reading any field.
            return hash;
        }

        /// <summary>
        /// Shallow copy through the J# runtime clone step. The copy shares all references and the
        /// cached hash.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            // The value this returns is discarded, so the copy handed back is the one from
            // base.MemberwiseClone on the next line. If this step throws, as the declared
            // CloneNotSupportedException allows, no copy is made.
            com.ms.vjsharp.lang.ObjectImpl.clone((System.Object)this);
            return base.MemberwiseClone();
        }
    }
}
