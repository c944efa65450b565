/*
 * Bundles a report schema, a caret result, a manip shape and an optional clipboard into one
 * immutable value. create requires the first three to be non-null and accepts a null clipboard.
 * Each set method applies the same rule for its own field and returns a new instance with the
 * other fields carried over. Equality runs field by field through each type's eq, with a null
 * clipboard equal only to another null clipboard. The hash mixes all four fields once and is
 * cached.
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
  public class NewManipResult : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -559531554;

    /// <summary>
    /// Lazily filled hash code; 0 marks it as not yet computed.
    /// </summary>
    private int hash;

    private readonly ReportSchema report;

    private readonly elmevio.manip.intf.types.CaretResult caret;

    private readonly ManipShape shape;

    private readonly elmevio.reportschema.clipboard.RSClipboard clipboard;

    private NewManipResult(ReportSchema report, elmevio.manip.intf.types.CaretResult caret, ManipShape shape, elmevio.reportschema.clipboard.RSClipboard clipboard) {
      hash = 0;
      this.report = report;
      this.caret = caret;
      this.shape = shape;
      this.clipboard = clipboard;
    }

    /// <summary>
    /// The clipboard is the only field left unchecked, so tryGetClipboard may return null and
    /// anything that reads it must handle that.
    /// </summary>
    public static elmevio.manip.impl.types.NewManipResult create(ReportSchema report, elmevio.manip.intf.types.CaretResult caret, ManipShape shape, elmevio.reportschema.clipboard.RSClipboard clipboardOrNull) {
      schema.runtime.err.SchemaException.ensure(report != null);
      schema.runtime.err.SchemaException.ensure(caret != null);
      schema.runtime.err.SchemaException.ensure(shape != null);
      return new NewManipResult(report, caret, shape, clipboardOrNull);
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

    /// <summary>
    /// Each setter leaves the receiver unchanged and starts the new object with an empty hash
    /// cache, so the changed field is reflected in its hash.
    /// </summary>
    public virtual elmevio.manip.impl.types.NewManipResult setReport(ReportSchema report) {
      schema.runtime.err.SchemaException.ensure(report != null);
      return new NewManipResult(report, caret, shape, clipboard);
    }

    public virtual elmevio.manip.impl.types.NewManipResult setCaret(elmevio.manip.intf.types.CaretResult caret) {
      schema.runtime.err.SchemaException.ensure(caret != null);
      return new NewManipResult(report, caret, shape, clipboard);
    }

    public virtual elmevio.manip.impl.types.NewManipResult setShape(ManipShape shape) {
      schema.runtime.err.SchemaException.ensure(shape != null);
      return new NewManipResult(report, caret, shape, clipboard);
    }

    /// <summary>
    /// Unlike the other setters there is no check here, so passing null removes the clipboard in
    /// the returned copy.
    /// </summary>
    public virtual elmevio.manip.impl.types.NewManipResult setClipboard(elmevio.reportschema.clipboard.RSClipboard clipboardOrNull) {
      return new NewManipResult(report, caret, shape, clipboardOrNull);
    }

    public override bool Equals(object obj) {
      return obj is NewManipResult && eq((NewManipResult) obj);
    }

    public virtual bool eq(NewManipResult obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Fields are compared in declaration order and evaluation stops at the first mismatch;
      // identical references return true without touching any field.
      return eqReport(this, obj) && eqCaret(this, obj) && eqShape(this, obj) && eqClipboard(this, obj);
    }

    private static bool eqReport(elmevio.manip.impl.types.NewManipResult o1, elmevio.manip.impl.types.NewManipResult o2) {
      ReportSchema report1 = o1.getReport();
      ReportSchema report2 = o2.getReport();
      if (report1 == null) {
        return report2 == null;
      }
      return report2 != null && report1.eq(report2);
    }

    private static bool eqCaret(elmevio.manip.impl.types.NewManipResult o1, elmevio.manip.impl.types.NewManipResult o2) {
      elmevio.manip.intf.types.CaretResult caret1 = o1.getCaret();
      elmevio.manip.intf.types.CaretResult caret2 = o2.getCaret();
      if (caret1 == null) {
        return caret2 == null;
      }
      return caret2 != null && caret1.eq(caret2);
    }

    private static bool eqShape(elmevio.manip.impl.types.NewManipResult o1, elmevio.manip.impl.types.NewManipResult o2) {
      ManipShape shape1 = o1.getShape();
      ManipShape shape2 = o2.getShape();
      if (shape1 == null) {
        return shape2 == null;
      }
      return shape2 != null && shape1.eq(shape2);
    }

    /// <summary>
    /// Same null rule as the other comparisons, but here it decides real cases because clipboard is
    /// the one field that create and setClipboard allow to be null.
    /// </summary>
    private static bool eqClipboard(elmevio.manip.impl.types.NewManipResult o1, elmevio.manip.impl.types.NewManipResult o2) {
      elmevio.reportschema.clipboard.RSClipboard clipboard1 = o1.tryGetClipboard();
      elmevio.reportschema.clipboard.RSClipboard clipboard2 = o2.tryGetClipboard();
      if (clipboard1 == null) {
        return clipboard2 == null;
      }
      return clipboard2 != null && clipboard1.eq(clipboard2);
    }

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
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Seeded with TYPE_HASH, then each field's hash plus its own offset is XORed in. Report, caret
    /// and shape are dereferenced directly because they cannot be null, while a missing clipboard
    /// adds only its offset. If the final value is 0 it is replaced by TYPE_HASH, keeping 0 free as
    /// the cache marker.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= report.GetHashCode() + 2035981956;
        h ^= caret.GetHashCode() + -1610861517;
        h ^= shape.GetHashCode() + -1595892655;
        h ^= clipboard != null ? clipboard.GetHashCode() + -836677050 : -836677050;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
