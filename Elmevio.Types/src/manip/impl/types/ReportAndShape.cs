/*
 * Pairs a report schema with a manipulation shape as an immutable value. create and both setters
 * reject null through SchemaException.ensure, so instances built through them hold two non-null
 * parts. The setters return a fresh instance and leave the receiver untouched. Equality compares
 * the two parts with their own eq methods, and the hash code is computed on first request and
 * cached in the instance.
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
  public class ReportAndShape : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 567641470;

    /// <summary>
    /// Lazily filled cache for GetHashCode, and the reason this field is not readonly; zero means
    /// the hash is not yet computed.
    /// </summary>
    private int hash;

    private readonly ReportSchema report;

    private readonly ManipShape shape;

    /// <summary>
    /// Private so that construction goes through create or the setters, which check for null before
    /// calling it; the constructor itself stores its arguments unchecked.
    /// </summary>
    private ReportAndShape(ReportSchema report, ManipShape shape) {
      hash = 0;
      this.report = report;
      this.shape = shape;
    }

    public static elmevio.manip.impl.types.ReportAndShape create(ReportSchema report, ManipShape shape) {
      schema.runtime.err.SchemaException.ensure(report != null);
      schema.runtime.err.SchemaException.ensure(shape != null);
      return new ReportAndShape(report, shape);
    }

    public virtual ReportSchema getReport() {
      return report;
    }

    public virtual ManipShape getShape() {
      return shape;
    }

    public virtual elmevio.manip.impl.types.ReportAndShape setReport(ReportSchema report) {
      schema.runtime.err.SchemaException.ensure(report != null);
      return new ReportAndShape(report, shape);
    }

    public virtual elmevio.manip.impl.types.ReportAndShape setShape(ManipShape shape) {
      schema.runtime.err.SchemaException.ensure(shape != null);
      return new ReportAndShape(report, shape);
    }

    public override bool Equals(object obj) {
      return obj is ReportAndShape && eq((ReportAndShape) obj);
    }

    /// <summary>
    /// A null argument yields false and the same reference yields true at once; otherwise report
    /// and shape must both compare equal through their eq methods.
    /// </summary>
    public virtual bool eq(ReportAndShape obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqReport(this, obj) && eqShape(this, obj);
    }

    /// <summary>
    /// Two nulls count as equal and exactly one null as unequal; otherwise ReportSchema.eq decides.
    /// </summary>
    private static bool eqReport(elmevio.manip.impl.types.ReportAndShape o1, elmevio.manip.impl.types.ReportAndShape o2) {
      ReportSchema report1 = o1.getReport();
      ReportSchema report2 = o2.getReport();
      if (report1 == null) {
        return report2 == null;
      }
      return report2 != null && report1.eq(report2);
    }

    private static bool eqShape(elmevio.manip.impl.types.ReportAndShape o1, elmevio.manip.impl.types.ReportAndShape o2) {
      ManipShape shape1 = o1.getShape();
      ManipShape shape2 = o2.getShape();
      if (shape1 == null) {
        return shape2 == null;
      }
      return shape2 != null && shape1.eq(shape2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("report=");
      buffer.append((object) getReport());
      buffer.append(", ");
      buffer.append("shape=");
      buffer.append((object) getShape());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // A computed value of 0 is replaced by TYPE_HASH, so the cache never stores its own "not
      // computed" marker and later calls skip the recomputation.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= report.GetHashCode() + 2035981956;
        h ^= shape.GetHashCode() + -1595892655;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
