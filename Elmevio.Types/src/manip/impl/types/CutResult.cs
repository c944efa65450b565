/*
 * An immutable bundle of the outputs of a cut: the resulting report, a caret result, a ManipShape,
 * an optional clipboard, an optional place and two NewExprDict values called inner and outer.
 * create checks that every non-optional field is non-null, and each set method repeats the check
 * for its own field before returning a copy with that one field replaced. eq compares the seven
 * fields in declaration order with null-aware helpers and stops at the first mismatch. GetHashCode
 * XORs a per-field offset hash into TYPE_HASH and caches the result, so the equality and hash
 * rules must be changed together when a field is added.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.manip.impl.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class CutResult : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -774365985;

    /// <summary>
    /// Cached hash; 0 means "not yet computed".
    /// </summary>
    private int hash;

    /// <summary>
    /// Required; checked by create and setReport.
    /// </summary>
    private readonly ReportSchema report;

    /// <summary>
    /// Required; checked by create and setCaret.
    /// </summary>
    private readonly elmevio.manip.intf.types.CaretResult caret;

    /// <summary>
    /// Required; checked by create and setShape.
    /// </summary>
    private readonly ManipShape shape;

    /// <summary>
    /// Optional; may be null, and the getter is named tryGetClipboard to mark that.
    /// </summary>
    private readonly elmevio.reportschema.clipboard.RSClipboard clipboard;

    /// <summary>
    /// Optional; may be null, and the getter is named tryGetPlace to mark that.
    /// </summary>
    private readonly RSPlace place;

    /// <summary>
    /// Required; checked by create and setInnerExprs.
    /// </summary>
    private readonly elmevio.manip.impl.types.NewExprDict innerExprs;

    /// <summary>
    /// Required; checked by create and setOuterExprs.
    /// </summary>
    private readonly elmevio.manip.impl.types.NewExprDict outerExprs;

    private CutResult(ReportSchema report, elmevio.manip.intf.types.CaretResult caret, ManipShape shape, elmevio.reportschema.clipboard.RSClipboard clipboard, RSPlace place, elmevio.manip.impl.types.NewExprDict innerExprs, elmevio.manip.impl.types.NewExprDict outerExprs) {
      hash = 0;
      this.report = report;
      this.caret = caret;
      this.shape = shape;
      this.clipboard = clipboard;
      this.place = place;
      this.innerExprs = innerExprs;
      this.outerExprs = outerExprs;
    }

    /// <summary>
    /// Five arguments are checked; the clipboard and the place may be null, and the other fields
    /// are what GetHashCode dereferences without a null test.
    /// </summary>
    public static elmevio.manip.impl.types.CutResult create(ReportSchema report, elmevio.manip.intf.types.CaretResult caret, ManipShape shape, elmevio.reportschema.clipboard.RSClipboard clipboardOrNull, RSPlace placeOrNull, elmevio.manip.impl.types.NewExprDict innerExprs, elmevio.manip.impl.types.NewExprDict outerExprs) {
      schema.runtime.err.SchemaException.ensure(report != null);
      schema.runtime.err.SchemaException.ensure(caret != null);
      schema.runtime.err.SchemaException.ensure(shape != null);
      schema.runtime.err.SchemaException.ensure(innerExprs != null);
      schema.runtime.err.SchemaException.ensure(outerExprs != null);
      return new CutResult(report, caret, shape, clipboardOrNull, placeOrNull, innerExprs, outerExprs);
    }

    public virtual ReportSchema getReport() {
      return report;
    }

    public virtual elmevio.manip.intf.types.CaretResult getCaret() {
      return caret;
    }

    public virtual ManipShape getShape() {
      return shape;
    }

    public virtual elmevio.reportschema.clipboard.RSClipboard tryGetClipboard() {
      return clipboard;
    }

    public virtual RSPlace tryGetPlace() {
      return place;
    }

    public virtual elmevio.manip.impl.types.NewExprDict getInnerExprs() {
      return innerExprs;
    }

    public virtual elmevio.manip.impl.types.NewExprDict getOuterExprs() {
      return outerExprs;
    }

    /// <summary>
    /// Like every setter below, this copies the other six fields unchanged into a new instance and
    /// leaves the receiver as it was.
    /// </summary>
    public virtual elmevio.manip.impl.types.CutResult setReport(ReportSchema report) {
      schema.runtime.err.SchemaException.ensure(report != null);
      return new CutResult(report, caret, shape, clipboard, place, innerExprs, outerExprs);
    }

    public virtual elmevio.manip.impl.types.CutResult setCaret(elmevio.manip.intf.types.CaretResult caret) {
      schema.runtime.err.SchemaException.ensure(caret != null);
      return new CutResult(report, caret, shape, clipboard, place, innerExprs, outerExprs);
    }

    public virtual elmevio.manip.impl.types.CutResult setShape(ManipShape shape) {
      schema.runtime.err.SchemaException.ensure(shape != null);
      return new CutResult(report, caret, shape, clipboard, place, innerExprs, outerExprs);
    }

    /// <summary>
    /// Accepts null, which gives a copy without a clipboard.
    /// </summary>
    public virtual elmevio.manip.impl.types.CutResult setClipboard(elmevio.reportschema.clipboard.RSClipboard clipboardOrNull) {
      return new CutResult(report, caret, shape, clipboardOrNull, place, innerExprs, outerExprs);
    }

    /// <summary>
    /// Accepts null, which gives a copy without a place.
    /// </summary>
    public virtual elmevio.manip.impl.types.CutResult setPlace(RSPlace placeOrNull) {
      return new CutResult(report, caret, shape, clipboard, placeOrNull, innerExprs, outerExprs);
    }

    public virtual elmevio.manip.impl.types.CutResult setInnerExprs(elmevio.manip.impl.types.NewExprDict innerExprs) {
      schema.runtime.err.SchemaException.ensure(innerExprs != null);
      return new CutResult(report, caret, shape, clipboard, place, innerExprs, outerExprs);
    }

    public virtual elmevio.manip.impl.types.CutResult setOuterExprs(elmevio.manip.impl.types.NewExprDict outerExprs) {
      schema.runtime.err.SchemaException.ensure(outerExprs != null);
      return new CutResult(report, caret, shape, clipboard, place, innerExprs, outerExprs);
    }

    public override bool Equals(object obj) {
      return obj is CutResult && eq((CutResult) obj);
    }

    public virtual bool eq(CutResult obj) {
      if (obj == null) {
        return false;
      }
      // Identity check first, which avoids comparing the whole report with itself.
      if ((object) this == (object) obj) {
        return true;
      }
      // The && chain stops at the first field that differs, in declaration order.
      return eqReport(this, obj) && eqCaret(this, obj) && eqShape(this, obj) && eqClipboard(this, obj) && eqPlace(this, obj) && eqInnerExprs(this, obj) && eqOuterExprs(this, obj);
    }

    private static bool eqReport(elmevio.manip.impl.types.CutResult o1, elmevio.manip.impl.types.CutResult o2) {
      ReportSchema report1 = o1.getReport();
      ReportSchema report2 = o2.getReport();
      // The null branch is reachable only in principle, because create and setReport reject a null
      // report.
      if (report1 == null) {
        return report2 == null;
      }
      return report2 != null && report1.eq(report2);
    }

    private static bool eqCaret(elmevio.manip.impl.types.CutResult o1, elmevio.manip.impl.types.CutResult o2) {
      elmevio.manip.intf.types.CaretResult caret1 = o1.getCaret();
      elmevio.manip.intf.types.CaretResult caret2 = o2.getCaret();
      if (caret1 == null) {
        return caret2 == null;
      }
      return caret2 != null && caret1.eq(caret2);
    }

    private static bool eqShape(elmevio.manip.impl.types.CutResult o1, elmevio.manip.impl.types.CutResult o2) {
      ManipShape shape1 = o1.getShape();
      ManipShape shape2 = o2.getShape();
      if (shape1 == null) {
        return shape2 == null;
      }
      return shape2 != null && shape1.eq(shape2);
    }

    private static bool eqClipboard(elmevio.manip.impl.types.CutResult o1, elmevio.manip.impl.types.CutResult o2) {
      elmevio.reportschema.clipboard.RSClipboard clipboard1 = o1.tryGetClipboard();
      elmevio.reportschema.clipboard.RSClipboard clipboard2 = o2.tryGetClipboard();
      // Two missing clipboards are equal; a missing clipboard never equals a present one.
      if (clipboard1 == null) {
        return clipboard2 == null;
      }
      return clipboard2 != null && clipboard1.eq(clipboard2);
    }

    private static bool eqPlace(elmevio.manip.impl.types.CutResult o1, elmevio.manip.impl.types.CutResult o2) {
      RSPlace place1 = o1.tryGetPlace();
      RSPlace place2 = o2.tryGetPlace();
      // Two missing places are equal; a missing place never equals a present one.
      if (place1 == null) {
        return place2 == null;
      }
      return place2 != null && place1.eq(place2);
    }

    private static bool eqInnerExprs(elmevio.manip.impl.types.CutResult o1, elmevio.manip.impl.types.CutResult o2) {
      elmevio.manip.impl.types.NewExprDict innerExprs1 = o1.getInnerExprs();
      elmevio.manip.impl.types.NewExprDict innerExprs2 = o2.getInnerExprs();
      if (innerExprs1 == null) {
        return innerExprs2 == null;
      }
      return innerExprs2 != null && innerExprs1.eq(innerExprs2);
    }

    private static bool eqOuterExprs(elmevio.manip.impl.types.CutResult o1, elmevio.manip.impl.types.CutResult o2) {
      elmevio.manip.impl.types.NewExprDict outerExprs1 = o1.getOuterExprs();
      elmevio.manip.impl.types.NewExprDict outerExprs2 = o2.getOuterExprs();
      if (outerExprs1 == null) {
        return outerExprs2 == null;
      }
      return outerExprs2 != null && outerExprs1.eq(outerExprs2);
    }

    /// <summary>
    /// Prints every field in declaration order, for example "{report=…, caret=…, …, outerExprs=…}".
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("report=");
      buffer.append((object) getReport());
      buffer.append(", ");
      buffer.append("caret=");
      buffer.append((object) getCaret());
      buffer.append(", ");
      buffer.append("shape=");
      buffer.append((object) getShape());
      buffer.append(", ");
      buffer.append("clipboard=");
      buffer.append((object) tryGetClipboard());
      buffer.append(", ");
      buffer.append("place=");
      buffer.append((object) tryGetPlace());
      buffer.append(", ");
      buffer.append("innerExprs=");
      buffer.append((object) getInnerExprs());
      buffer.append(", ");
      buffer.append("outerExprs=");
      buffer.append((object) getOuterExprs());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // The hash is computed only on the first call, and that single value is reused afterwards.
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each required field is dereferenced without a null test, which relies on the checks in
        // create and the setters.
        h ^= report.GetHashCode() + 2035981956;
        h ^= caret.GetHashCode() + -1610861517;
        h ^= shape.GetHashCode() + -1595892655;
        // A null clipboard contributes only its offset, as if its hash were 0.
        h ^= clipboard != null ? clipboard.GetHashCode() + -836677050 : -836677050;
        // A null place contributes only its offset; DropPlace uses the same offset for its place.
        h ^= place != null ? place.GetHashCode() + -1598544457 : -1598544457;
        h ^= innerExprs.GetHashCode() + -1294733896;
        h ^= outerExprs.GetHashCode() + -374166861;
        // If the XOR chain ends at 0, TYPE_HASH is stored instead so that the cache test keeps
        // working.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
