/*
 * Bundles the expressions reachable from a grid into an immutable record: an optional
 * GridDetailsAccessibleExprs plus required StackAccessibleExprs and StackItemAccessibleExprs.
 * create requires the two required parts to be non-null through SchemaException.ensure while the
 * details part may be null. Each set method returns a new instance with one field replaced and
 * leaves the current one as it was. eq compares part by part through each part's own eq, treating
 * two null details parts as equal, and GetHashCode mixes the three parts once and caches the
 * result.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.logic.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class GridAccessibleExprs : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1788418754;

    /// <summary>
    /// Lazy hash cache where 0 means not computed; GetHashCode fills it on first use.
    /// </summary>
    private int hash;

    /// <summary>
    /// May be null, which is why it is read through tryGetDetailsExprs rather than a get accessor.
    /// </summary>
    private readonly elmevio.logic.intf.types.GridDetailsAccessibleExprs detailsExprs;

    private readonly StackAccessibleExprs baseExprs;

    private readonly StackItemAccessibleExprs exprs;

    /// <summary>
    /// Performs no checks, so validation lives in create and the setters; setDetailsExprs relies on
    /// that to pass null through.
    /// </summary>
    private GridAccessibleExprs(elmevio.logic.intf.types.GridDetailsAccessibleExprs detailsExprs, StackAccessibleExprs baseExprs, StackItemAccessibleExprs exprs) {
      hash = 0;
      this.detailsExprs = detailsExprs;
      this.baseExprs = baseExprs;
      this.exprs = exprs;
    }

    /// <summary>
    /// baseExprs and exprs are required while detailsExprsOrNull may be null; a null in either
    /// required argument fails its ensure check before construction.
    /// </summary>
    public static elmevio.logic.intf.types.GridAccessibleExprs create(elmevio.logic.intf.types.GridDetailsAccessibleExprs detailsExprsOrNull, StackAccessibleExprs baseExprs, StackItemAccessibleExprs exprs) {
      schema.runtime.err.SchemaException.ensure(baseExprs != null);
      schema.runtime.err.SchemaException.ensure(exprs != null);
      return new GridAccessibleExprs(detailsExprsOrNull, baseExprs, exprs);
    }

    public virtual elmevio.logic.intf.types.GridDetailsAccessibleExprs tryGetDetailsExprs() {
      return detailsExprs;
    }

    public virtual StackAccessibleExprs getBaseExprs() {
      return baseExprs;
    }

    public virtual StackItemAccessibleExprs getExprs() {
      return exprs;
    }

    /// <summary>
    /// Has no null check, unlike the other setters, so passing null clears the details part in the
    /// returned copy while baseExprs and exprs carry over.
    /// </summary>
    public virtual elmevio.logic.intf.types.GridAccessibleExprs setDetailsExprs(elmevio.logic.intf.types.GridDetailsAccessibleExprs detailsExprsOrNull) {
      return new GridAccessibleExprs(detailsExprsOrNull, baseExprs, exprs);
    }

    public virtual elmevio.logic.intf.types.GridAccessibleExprs setBaseExprs(StackAccessibleExprs baseExprs) {
      schema.runtime.err.SchemaException.ensure(baseExprs != null);
      return new GridAccessibleExprs(detailsExprs, baseExprs, exprs);
    }

    public virtual elmevio.logic.intf.types.GridAccessibleExprs setExprs(StackItemAccessibleExprs exprs) {
      schema.runtime.err.SchemaException.ensure(exprs != null);
      return new GridAccessibleExprs(detailsExprs, baseExprs, exprs);
    }

    public override bool Equals(object obj) {
      return obj is GridAccessibleExprs && eq((GridAccessibleExprs) obj);
    }

    public virtual bool eq(GridAccessibleExprs obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Short-circuits in field order, so the details comparison runs first and later parts are
      // compared only when earlier ones match.
      return eqDetailsExprs(this, obj) && eqBaseExprs(this, obj) && eqExprs(this, obj);
    }

    /// <summary>
    /// Null-aware: two nulls are equal, exactly one null is unequal, and otherwise the details
    /// parts' own eq decides.
    /// </summary>
    private static bool eqDetailsExprs(elmevio.logic.intf.types.GridAccessibleExprs o1, elmevio.logic.intf.types.GridAccessibleExprs o2) {
      elmevio.logic.intf.types.GridDetailsAccessibleExprs detailsExprs1 = o1.tryGetDetailsExprs();
      elmevio.logic.intf.types.GridDetailsAccessibleExprs detailsExprs2 = o2.tryGetDetailsExprs();
      if (detailsExprs1 == null) {
        return detailsExprs2 == null;
      }
      return detailsExprs2 != null && detailsExprs1.eq(detailsExprs2);
    }

    private static bool eqBaseExprs(elmevio.logic.intf.types.GridAccessibleExprs o1, elmevio.logic.intf.types.GridAccessibleExprs o2) {
      StackAccessibleExprs baseExprs1 = o1.getBaseExprs();
      StackAccessibleExprs baseExprs2 = o2.getBaseExprs();
      if (baseExprs1 == null) {
        return baseExprs2 == null;
      }
      return baseExprs2 != null && baseExprs1.eq(baseExprs2);
    }

    private static bool eqExprs(elmevio.logic.intf.types.GridAccessibleExprs o1, elmevio.logic.intf.types.GridAccessibleExprs o2) {
      StackItemAccessibleExprs exprs1 = o1.getExprs();
      StackItemAccessibleExprs exprs2 = o2.getExprs();
      if (exprs1 == null) {
        return exprs2 == null;
      }
      return exprs2 != null && exprs1.eq(exprs2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("detailsExprs=");
      buffer.append((object) tryGetDetailsExprs());
      buffer.append(", ");
      buffer.append("baseExprs=");
      buffer.append((object) getBaseExprs());
      buffer.append(", ");
      buffer.append("exprs=");
      buffer.append((object) getExprs());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // A null details part contributes only its field constant, which keeps the hash defined
        // without calling GetHashCode on null.
        h ^= detailsExprs != null ? detailsExprs.GetHashCode() + -1325872820 : -1325872820;
        h ^= baseExprs.GetHashCode() + -1076585091;
        h ^= exprs.GetHashCode() + -1608330802;
        // A mix of exactly 0 is replaced by TYPE_HASH so the zero check above keeps meaning not
        // yet computed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
