/*
 * Pairs an optional inlined ForExpr with a required ForExprVal as an immutable value. create and
 * setNewForExpr require newForExpr to be non-null, while the inlined expression may be null, so
 * its getter is tryGet-named and equality and hashing handle that null case explicitly. Each set
 * method returns a new instance and leaves the receiver unchanged.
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
  public class ForExprRes : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1832511874;

    private int hash;

    private readonly ForExpr inlinedForExpr;

    private readonly ForExprVal newForExpr;

    private ForExprRes(ForExpr inlinedForExpr, ForExprVal newForExpr) {
      hash = 0;
      this.inlinedForExpr = inlinedForExpr;
      this.newForExpr = newForExpr;
    }

    /// <summary>
    /// Apart from the setters this is the only way to build an instance; inlinedForExprOrNull is
    /// accepted as null without any check.
    /// </summary>
    public static elmevio.manip.impl.types.ForExprRes create(ForExpr inlinedForExprOrNull, ForExprVal newForExpr) {
      schema.runtime.err.SchemaException.ensure(newForExpr != null);
      return new ForExprRes(inlinedForExprOrNull, newForExpr);
    }

    public virtual ForExpr tryGetInlinedForExpr() {
      return inlinedForExpr;
    }

    public virtual ForExprVal getNewForExpr() {
      return newForExpr;
    }

    /// <summary>
    /// No check here, so passing null clears the inlined expression in the returned copy.
    /// </summary>
    public virtual elmevio.manip.impl.types.ForExprRes setInlinedForExpr(ForExpr inlinedForExprOrNull) {
      return new ForExprRes(inlinedForExprOrNull, newForExpr);
    }

    public virtual elmevio.manip.impl.types.ForExprRes setNewForExpr(ForExprVal newForExpr) {
      schema.runtime.err.SchemaException.ensure(newForExpr != null);
      return new ForExprRes(inlinedForExpr, newForExpr);
    }

    public override bool Equals(object obj) {
      return obj is ForExprRes && eq((ForExprRes) obj);
    }

    public virtual bool eq(ForExprRes obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqInlinedForExpr(this, obj) && eqNewForExpr(this, obj);
    }

    /// <summary>
    /// Two results agree on this field when both are null, or when both are present and eq holds.
    /// </summary>
    private static bool eqInlinedForExpr(elmevio.manip.impl.types.ForExprRes o1, elmevio.manip.impl.types.ForExprRes o2) {
      ForExpr inlinedForExpr1 = o1.tryGetInlinedForExpr();
      ForExpr inlinedForExpr2 = o2.tryGetInlinedForExpr();
      if (inlinedForExpr1 == null) {
        return inlinedForExpr2 == null;
      }
      return inlinedForExpr2 != null && inlinedForExpr1.eq(inlinedForExpr2);
    }

    private static bool eqNewForExpr(elmevio.manip.impl.types.ForExprRes o1, elmevio.manip.impl.types.ForExprRes o2) {
      ForExprVal newForExpr1 = o1.getNewForExpr();
      ForExprVal newForExpr2 = o2.getNewForExpr();
      if (newForExpr1 == null) {
        return newForExpr2 == null;
      }
      return newForExpr2 != null && newForExpr1.eq(newForExpr2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("inlinedForExpr=");
      buffer.append((object) tryGetInlinedForExpr());
      buffer.append(", ");
      buffer.append("newForExpr=");
      buffer.append((object) getNewForExpr());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// A null inlinedForExpr contributes just the bare offset, so it mixes in the same value as an
    /// expression whose hash is 0. A result of 0 is replaced by TYPE_HASH to keep 0 as the
    /// uncomputed marker.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= inlinedForExpr != null ? inlinedForExpr.GetHashCode() + 1382367299 : 1382367299;
        h ^= newForExpr.GetHashCode() + 2116626926;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
