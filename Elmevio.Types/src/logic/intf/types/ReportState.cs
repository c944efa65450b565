/*
 * Keeps the document side of the report editor as one immutable value of five parts, and every
 * change produces a new value. create rejects any null part and calls the private constructor, and
 * each setter rebuilds the state with one part swapped while sharing the other four references.
 * Equals narrows to eq, which walks five per-field helpers in declaration order using each part's
 * eq. GetHashCode combines all five part hashes once and caches the result. A new part has to be
 * added to the constructor, create, every setter, eq, ToString and GetHashCode, or those methods
 * will disagree.
 */
using System;
using elmevio.sybelia.intf.types;
using elmevio.reportschema.document;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common; 
namespace elmevio.logic.intf.types
{
    /// <summary>
    /// Immutable document state: carets, visible selections, the report document, page breaks and
    /// the header editing state. All five fields are non-null on any instance from create or a
    /// setter.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ReportState : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Starting value for the hash and the substitute stored when the combined hash comes out
        /// as 0. Keeping it non-zero is what lets the cache hold a value.
        /// </summary>
        private const System.Int32 TYPE_HASH = 1410221981;
        /// <summary>
        /// Cached hash value. A value of 0 means it has not been computed yet.
        /// </summary>
        private System.Int32 hash;
        /// <summary>
        /// All five are readonly and are assigned only in the constructor. A state's references are
        /// therefore fixed for its whole lifetime.
        /// </summary>
        private readonly elmevio.sybelia.intf.types.CaretPosDict carets;
        private readonly elmevio.sybelia.intf.types.VisibleSelectionsDict visibleSelection;
        private readonly elmevio.reportschema.document.ReportSchema report;
        private readonly elmevio.sybelia.intf.types.PageBreaks pBreaks;
        private readonly elmevio.logic.intf.types.HeadersEditState headersEditState;

        /// <summary>
        /// Stores the arguments unchecked. Every caller in this class guarantees that each one is
        /// non-null before reaching this constructor.
        /// </summary>
        private ReportState(elmevio.sybelia.intf.types.CaretPosDict carets, elmevio.sybelia.intf.types.VisibleSelectionsDict visibleSelection, elmevio.reportschema.document.ReportSchema report, elmevio.sybelia.intf.types.PageBreaks pBreaks, elmevio.logic.intf.types.HeadersEditState headersEditState)
        {
            // An empty cache, filled by the first GetHashCode call.
            hash = 0;
            this.carets = carets;
            this.visibleSelection = visibleSelection;
            this.report = report;
            this.pBreaks = pBreaks;
            this.headersEditState = headersEditState;
        }

        /// <summary>
        /// Every argument must be non-null. The private constructor does not check, so all
        /// construction goes through here or the setters.
        /// </summary>
        public static elmevio.logic.intf.types.ReportState create(elmevio.sybelia.intf.types.CaretPosDict carets, elmevio.sybelia.intf.types.VisibleSelectionsDict visibleSelection, elmevio.reportschema.document.ReportSchema report, elmevio.sybelia.intf.types.PageBreaks pBreaks, elmevio.logic.intf.types.HeadersEditState headersEditState)
        {
            // The checks run in parameter order, so the first null argument determines which check
            // fails, and no state is constructed until all five pass.
            schema.runtime.err.SchemaException.ensure(carets != null);
            schema.runtime.err.SchemaException.ensure(visibleSelection != null);
            schema.runtime.err.SchemaException.ensure(report != null);
            schema.runtime.err.SchemaException.ensure(pBreaks != null);
            schema.runtime.err.SchemaException.ensure(headersEditState != null);
            // Returns a fresh object on every call. Equal inputs give states that are eq but not
            // the same reference.
            elmevio.logic.intf.types.ReportState o = new elmevio.logic.intf.types.ReportState(carets, visibleSelection, report, pBreaks, headersEditState);
            return o;
        }

        /// <summary>
        /// Returns the stored reference itself. Holders of this value share it with this state and
        /// with every state a setter derives from it.
        /// </summary>
        public virtual elmevio.sybelia.intf.types.CaretPosDict getCarets()
        {
            elmevio.sybelia.intf.types.CaretPosDict v = this.carets;
            return v;
        }

        public virtual elmevio.sybelia.intf.types.VisibleSelectionsDict getVisibleSelection()
        {
            elmevio.sybelia.intf.types.VisibleSelectionsDict v = this.visibleSelection;
            return v;
        }

        public virtual elmevio.reportschema.document.ReportSchema getReport()
        {
            elmevio.reportschema.document.ReportSchema v = this.report;
            return v;
        }

        public virtual elmevio.sybelia.intf.types.PageBreaks getPBreaks()
        {
            elmevio.sybelia.intf.types.PageBreaks v = this.pBreaks;
            return v;
        }

        public virtual elmevio.logic.intf.types.HeadersEditState getHeadersEditState()
        {
            elmevio.logic.intf.types.HeadersEditState v = this.headersEditState;
            return v;
        }

        /// <summary>
        /// Each setter returns a new state with one field replaced. The other fields are shared by
        /// reference, and this instance is unchanged.
        /// </summary>
        public virtual elmevio.logic.intf.types.ReportState setCarets(elmevio.sybelia.intf.types.CaretPosDict carets)
        {
            // Only the incoming carets are checked. The other four parts were checked when this
            // instance was built.
            schema.runtime.err.SchemaException.ensure(carets != null);
            // A new state is allocated even when the incoming value equals the current one.
            // Callers that want to skip unchanged states must compare with eq.
            elmevio.logic.intf.types.ReportState o = new elmevio.logic.intf.types.ReportState(carets, this.visibleSelection, this.report, this.pBreaks, this.headersEditState);
            return o;
        }

        public virtual elmevio.logic.intf.types.ReportState setVisibleSelection(elmevio.sybelia.intf.types.VisibleSelectionsDict visibleSelection)
        {
            schema.runtime.err.SchemaException.ensure(visibleSelection != null);
            elmevio.logic.intf.types.ReportState o = new elmevio.logic.intf.types.ReportState(this.carets, visibleSelection, this.report, this.pBreaks, this.headersEditState);
            return o;
        }

        /// <summary>
        /// Only the document is replaced. Carets, visible selections, page breaks and the header
        /// editing state are carried over as they are, and nothing here recomputes them from the
        /// new report.
        /// </summary>
        public virtual elmevio.logic.intf.types.ReportState setReport(elmevio.reportschema.document.ReportSchema report)
        {
            // Because the other parts are copied unchanged, a caller that changes the document
            // must also call setCarets, setVisibleSelection, setPBreaks or setHeadersEditState
            // itself if those parts have to follow the new report.
            schema.runtime.err.SchemaException.ensure(report != null);
            elmevio.logic.intf.types.ReportState o = new elmevio.logic.intf.types.ReportState(this.carets, this.visibleSelection, report, this.pBreaks, this.headersEditState);
            return o;
        }

        public virtual elmevio.logic.intf.types.ReportState setPBreaks(elmevio.sybelia.intf.types.PageBreaks pBreaks)
        {
            schema.runtime.err.SchemaException.ensure(pBreaks != null);
            elmevio.logic.intf.types.ReportState o = new elmevio.logic.intf.types.ReportState(this.carets, this.visibleSelection, this.report, pBreaks, this.headersEditState);
            return o;
        }

        public virtual elmevio.logic.intf.types.ReportState setHeadersEditState(elmevio.logic.intf.types.HeadersEditState headersEditState)
        {
            schema.runtime.err.SchemaException.ensure(headersEditState != null);
            elmevio.logic.intf.types.ReportState o = new elmevio.logic.intf.types.ReportState(this.carets, this.visibleSelection, this.report, this.pBreaks, headersEditState);
            return o;
        }

        public override System.Boolean Equals(System.Object obj)
        {
            // The is test also rejects null, so Equals(null) is false without calling eq.
            System.Boolean b = obj is elmevio.logic.intf.types.ReportState && this.eq((elmevio.logic.intf.types.ReportState)obj);
            return b;
        }

        /// <summary>
        /// Checks fields in declaration order with each field's eq and stops at the first mismatch.
        /// The same reference returns true without comparing fields.
        /// </summary>
        public virtual System.Boolean eq(elmevio.logic.intf.types.ReportState obj)
        {
            if (obj == null) { return false; }
            // A reference match returns true at once and skips all five field comparisons.
            if (this == obj) { return true; }
            // && short-circuits, so a state with different carets never has its report compared.
            // The order affects only how much work is done, not the result.
            System.Boolean b = elmevio.logic.intf.types.ReportState.eqCarets(this, obj) && elmevio.logic.intf.types.ReportState.eqVisibleSelection(this, obj) && elmevio.logic.intf.types.ReportState.eqReport(this, obj) && elmevio.logic.intf.types.ReportState.eqPBreaks(this, obj) && elmevio.logic.intf.types.ReportState.eqHeadersEditState(this, obj);
            return b;
        }

        private static System.Boolean eqCarets(elmevio.logic.intf.types.ReportState o1, elmevio.logic.intf.types.ReportState o2)
        {
            elmevio.sybelia.intf.types.CaretPosDict t1 = o1.getCarets();
            elmevio.sybelia.intf.types.CaretPosDict t2 = o2.getCarets();
            // Two nulls count as equal and one null counts as a mismatch. Since create and the
            // setters rule out nulls, this reduces in practice to t1.eq(t2).
            System.Boolean b = t1 == null ? t2 == null : t2 != null && t1.eq(t2);
            return b;
        }

        private static System.Boolean eqVisibleSelection(elmevio.logic.intf.types.ReportState o1, elmevio.logic.intf.types.ReportState o2)
        {
            elmevio.sybelia.intf.types.VisibleSelectionsDict t1 = o1.getVisibleSelection();
            elmevio.sybelia.intf.types.VisibleSelectionsDict t2 = o2.getVisibleSelection();
            System.Boolean b = t1 == null ? t2 == null : t2 != null && t1.eq(t2);
            return b;
        }

        private static System.Boolean eqReport(elmevio.logic.intf.types.ReportState o1, elmevio.logic.intf.types.ReportState o2)
        {
            elmevio.reportschema.document.ReportSchema t1 = o1.getReport();
            elmevio.reportschema.document.ReportSchema t2 = o2.getReport();
            // The document is compared with ReportSchema's own eq, so equality of two states
            // depends on what that type treats as the same report.
            System.Boolean b = t1 == null ? t2 == null : t2 != null && t1.eq(t2);
            return b;
        }

        private static System.Boolean eqPBreaks(elmevio.logic.intf.types.ReportState o1, elmevio.logic.intf.types.ReportState o2)
        {
            elmevio.sybelia.intf.types.PageBreaks t1 = o1.getPBreaks();
            elmevio.sybelia.intf.types.PageBreaks t2 = o2.getPBreaks();
            System.Boolean b = t1 == null ? t2 == null : t2 != null && t1.eq(t2);
            return b;
        }

        private static System.Boolean eqHeadersEditState(elmevio.logic.intf.types.ReportState o1, elmevio.logic.intf.types.ReportState o2)
        {
            elmevio.logic.intf.types.HeadersEditState t1 = o1.getHeadersEditState();
            elmevio.logic.intf.types.HeadersEditState t2 = o2.getHeadersEditState();
            System.Boolean b = t1 == null ? t2 == null : t2 != null && t1.eq(t2);
            return b;
        }

        public override System.String ToString()
        {
            // The result has the form {carets=..., visibleSelection=..., report=..., pBreaks=...,
            // headersEditState=...}, with each part rendered by its own string conversion. A large
            // report makes this string large too.
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("carets=");
            sb.append(this.getCarets());
            sb.append(", ");
            sb.append("visibleSelection=");
            sb.append(this.getVisibleSelection());
            sb.append(", ");
            sb.append("report=");
            sb.append(this.getReport());
            sb.append(", ");
            sb.append("pBreaks=");
            sb.append(this.getPBreaks());
            sb.append(", ");
            sb.append("headersEditState=");
            sb.append(this.getHeadersEditState());
            sb.append("}");
            System.String x = sb.ToString();
            return x;
        }

        /// <summary>
        /// The hash is computed once from all five fields, each combined with its own offset before
        /// the XOR, and then cached.
        /// </summary>
        public override System.Int32 GetHashCode()
        {
            // 0 doubles as the empty marker here, so a state whose real combined hash is 0 relies
            // on the TYPE_HASH substitution below.
            if (hash == 0)
            {
                System.Int32 h = TYPE_HASH;
                // The offset is added before the XOR and wraps on overflow in an unchecked
                // context. For example, a carets hash of 0 contributes 1602900640.
                h = h ^ (carets.GetHashCode() + 1602900640);
                h = h ^ (visibleSelection.GetHashCode() + 1228531338);
                // The report's own hash is taken on the first call. Because the field is readonly,
                // the cached value always belongs to this same report reference.
                h = h ^ (report.GetHashCode() + 2035981956);
                h = h ^ (pBreaks.GetHashCode() + 210403476);
                // XOR is order-independent, and the distinct offsets keep two parts with equal
                // hashes from cancelling each other. eq-equal states hash alike only if each
                // part's GetHashCode agrees with its eq.
                h = h ^ (headersEditState.GetHashCode() + -393918191);
                // A computed 0 is replaced by TYPE_HASH, so the cache never reads as empty again.
                hash = h != 0 ? h : TYPE_HASH;
            }
            // After the first computation this returns the cached value and reads no field.
            return hash;
        }

        /// <summary>
        /// Shallow copy through the J# runtime clone step. The copy shares every field reference
        /// and the cached hash.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual System.Object MemberwiseClone()
        {
            // Its return value is discarded, and the object returned is the shallow copy made on
            // the next line. If this step throws, as the declared CloneNotSupportedException
            // allows, no copy is made.
            com.ms.vjsharp.lang.ObjectImpl.clone((System.Object)this);
            return base.MemberwiseClone();
        }
    }
}
