/*
 * Holds an immutable pair of lines, right and bottom, that make up a chart shadow. Both lines are
 * required in create and in each setter, and a setter returns a new pair instead of changing this
 * one. Equality compares the two lines through Line.eq. The hash mixes both line hashes into a
 * per-type seed once and caches the result.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.sybelia.chart.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class VCShadow : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1366293037;

    /// <summary>
    /// Cached hash, where zero means not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.sybelia.chart.types.Line right;

    private readonly elmevio.sybelia.chart.types.Line bottom;

    private VCShadow(elmevio.sybelia.chart.types.Line right, elmevio.sybelia.chart.types.Line bottom) {
      hash = 0;
      this.right = right;
      this.bottom = bottom;
    }

    /// <summary>
    /// Rejects a null right line before it checks the bottom line.
    /// </summary>
    public static elmevio.sybelia.chart.types.VCShadow create(elmevio.sybelia.chart.types.Line right, elmevio.sybelia.chart.types.Line bottom) {
      schema.runtime.err.SchemaException.ensure(right != null);
      schema.runtime.err.SchemaException.ensure(bottom != null);
      return new VCShadow(right, bottom);
    }

    public virtual elmevio.sybelia.chart.types.Line getRight() {
      return right;
    }

    public virtual elmevio.sybelia.chart.types.Line getBottom() {
      return bottom;
    }

    public virtual elmevio.sybelia.chart.types.VCShadow setRight(elmevio.sybelia.chart.types.Line right) {
      schema.runtime.err.SchemaException.ensure(right != null);
      return new VCShadow(right, bottom);
    }

    public virtual elmevio.sybelia.chart.types.VCShadow setBottom(elmevio.sybelia.chart.types.Line bottom) {
      schema.runtime.err.SchemaException.ensure(bottom != null);
      return new VCShadow(right, bottom);
    }

    public override bool Equals(object obj) {
      return obj is VCShadow && eq((VCShadow) obj);
    }

    public virtual bool eq(VCShadow obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqRight(this, obj) && eqBottom(this, obj);
    }

    /// <summary>
    /// Null-aware compare that delegates to Line.eq; eqBottom below does the same for the bottom
    /// line.
    /// </summary>
    private static bool eqRight(elmevio.sybelia.chart.types.VCShadow o1, elmevio.sybelia.chart.types.VCShadow o2) {
      elmevio.sybelia.chart.types.Line right1 = o1.getRight();
      elmevio.sybelia.chart.types.Line right2 = o2.getRight();
      if (right1 == null) {
        return right2 == null;
      }
      return right2 != null && right1.eq(right2);
    }

    private static bool eqBottom(elmevio.sybelia.chart.types.VCShadow o1, elmevio.sybelia.chart.types.VCShadow o2) {
      elmevio.sybelia.chart.types.Line bottom1 = o1.getBottom();
      elmevio.sybelia.chart.types.Line bottom2 = o2.getBottom();
      if (bottom1 == null) {
        return bottom2 == null;
      }
      return bottom2 != null && bottom1.eq(bottom2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("right=");
      buffer.append((object) getRight());
      buffer.append(", ");
      buffer.append("bottom=");
      buffer.append((object) getBottom());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH and XORs in each line's hash, each offset by its own constant; the
    /// additions wrap on overflow in C#'s default unchecked context. A zero result is replaced by
    /// TYPE_HASH so the cache check still works. This relies on both lines being non-null, which
    /// create and the setters enforce.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= right.GetHashCode() + -1596780852;
        h ^= bottom.GetHashCode() + 1587274619;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
