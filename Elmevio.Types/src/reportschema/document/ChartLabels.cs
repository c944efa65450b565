/*
 * Holds two strings, labels and labelsColor, as an immutable value. create and each setter check
 * that the string is non-null and build a fresh instance, so an existing one is never changed
 * after construction. eq compares both strings, and GetHashCode mixes both string hashes into a
 * value it caches in the hash field on first use.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ChartLabels : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Starting value for the hash, and the value stored in place of a computed hash of zero.
    /// </summary>
    private const int TYPE_HASH = 627895645;

    /// <summary>
    /// Cached hash code. Zero means it has not been computed yet, so GetHashCode never stores zero
    /// here.
    /// </summary>
    private int hash;

    private readonly string labels;

    private readonly string labelsColor;

    /// <summary>
    /// Private, so every instance comes from create or a setter, and those run the non-null checks.
    /// </summary>
    private ChartLabels(string labels, string labelsColor) {
      hash = 0;
      this.labels = labels;
      this.labelsColor = labelsColor;
    }

    public static elmevio.reportschema.document.ChartLabels create(string labels, string labelsColor) {
      schema.runtime.err.SchemaException.ensure(labels != null);
      schema.runtime.err.SchemaException.ensure(labelsColor != null);
      return new ChartLabels(labels, labelsColor);
    }

    public virtual string getLabels() {
      return labels;
    }

    public virtual string getLabelsColor() {
      return labelsColor;
    }

    /// <summary>
    /// Returns a new instance and copies the other field over unchanged. The receiver keeps its old
    /// labels.
    /// </summary>
    public virtual elmevio.reportschema.document.ChartLabels setLabels(string labels) {
      schema.runtime.err.SchemaException.ensure(labels != null);
      return new ChartLabels(labels, labelsColor);
    }

    public virtual elmevio.reportschema.document.ChartLabels setLabelsColor(string labelsColor) {
      schema.runtime.err.SchemaException.ensure(labelsColor != null);
      return new ChartLabels(labels, labelsColor);
    }

    public override bool Equals(object obj) {
      return obj is ChartLabels && eq((ChartLabels) obj);
    }

    /// <summary>
    /// Null gives false and the same reference gives true, both without comparing fields. Otherwise
    /// both strings must match.
    /// </summary>
    public virtual bool eq(ChartLabels obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqLabels(this, obj) && eqLabelsColor(this, obj);
    }

    private static bool eqLabels(elmevio.reportschema.document.ChartLabels o1, elmevio.reportschema.document.ChartLabels o2) {
      string labels1 = o1.getLabels();
      string labels2 = o2.getLabels();
      if (labels1 == null) {
        return labels2 == null;
      }
      return labels2 != null && com.ms.vjsharp.lang.StringImpl.equals(labels1, (object) labels2);
    }

    private static bool eqLabelsColor(elmevio.reportschema.document.ChartLabels o1, elmevio.reportschema.document.ChartLabels o2) {
      string labelsColor1 = o1.getLabelsColor();
      string labelsColor2 = o2.getLabelsColor();
      if (labelsColor1 == null) {
        return labelsColor2 == null;
      }
      return labelsColor2 != null && com.ms.vjsharp.lang.StringImpl.equals(labelsColor1, (object) labelsColor2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("labels=");
      buffer.append(getLabels());
      buffer.append(", ");
      buffer.append("labelsColor=");
      buffer.append(getLabelsColor());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each field's string hash plus its own constant is XORed in, so a change to either string
        // changes the result. Any overflow from the addition wraps under C#'s default unchecked
        // int arithmetic.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(labels) + 1860086095;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(labelsColor) + 429264724;
        // A zero result is replaced by TYPE_HASH because zero marks the cache as empty and would
        // make every call recompute.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
