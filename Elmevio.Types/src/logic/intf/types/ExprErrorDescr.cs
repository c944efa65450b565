/*
 * Holds an immutable record of an expression error: the expression text, an int position ix and an
 * ExprErrorType kind. Instances come only from create, which checks expr and errType for null
 * before the private constructor runs. Each set method returns a new record with one field
 * replaced and leaves the receiver unchanged. Equality compares all three fields, and GetHashCode
 * caches its result in the one mutable field, hash.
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
  public class ExprErrorDescr : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 815221454;

    /// <summary>
    /// Starts at 0, meaning not yet computed; GetHashCode fills it on the first call and later
    /// calls return the stored value.
    /// </summary>
    private int hash;

    private readonly string expr;

    /// <summary>
    /// Nothing here ties ix to the length of expr, so a position past its end, or a negative one,
    /// is kept as given.
    /// </summary>
    private readonly int ix;

    private readonly ExprErrorType errType;

    private ExprErrorDescr(string expr, int ix, ExprErrorType errType) {
      hash = 0;
      this.expr = expr;
      this.ix = ix;
      this.errType = errType;
    }

    public static elmevio.logic.intf.types.ExprErrorDescr create(string expr, int ix, ExprErrorType errType) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(errType != null);
      return new ExprErrorDescr(expr, ix, errType);
    }

    public virtual string getExpr() {
      return expr;
    }

    public virtual int getIx() {
      return ix;
    }

    public virtual ExprErrorType getErrType() {
      return errType;
    }

    public virtual elmevio.logic.intf.types.ExprErrorDescr setExpr(string expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new ExprErrorDescr(expr, ix, errType);
    }

    /// <summary>
    /// Builds a fresh record, so the new instance starts with hash at 0 and computes its own hash
    /// instead of inheriting the cached one.
    /// </summary>
    public virtual elmevio.logic.intf.types.ExprErrorDescr setIx(int ix) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ExprErrorDescr(expr, ix, errType);
    }

    public virtual elmevio.logic.intf.types.ExprErrorDescr setErrType(ExprErrorType errType) {
      schema.runtime.err.SchemaException.ensure(errType != null);
      return new ExprErrorDescr(expr, ix, errType);
    }

    public override bool Equals(object obj) {
      return obj is ExprErrorDescr && eq((ExprErrorDescr) obj);
    }

    public virtual bool eq(ExprErrorDescr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Fields compare in the order expr, ix, errType, and the && chain stops at the first
      // mismatch. errType is compared through its eq, so two separately built syntax errors with
      // equal details count as equal.
      return eqExpr(this, obj) && eqIx(this, obj) && eqErrType(this, obj);
    }

    private static bool eqExpr(elmevio.logic.intf.types.ExprErrorDescr o1, elmevio.logic.intf.types.ExprErrorDescr o2) {
      string expr1 = o1.getExpr();
      string expr2 = o2.getExpr();
      if (expr1 == null) {
        return expr2 == null;
      }
      return expr2 != null && com.ms.vjsharp.lang.StringImpl.equals(expr1, (object) expr2);
    }

    private static bool eqIx(elmevio.logic.intf.types.ExprErrorDescr o1, elmevio.logic.intf.types.ExprErrorDescr o2) {
      return o1.getIx() == o2.getIx();
    }

    private static bool eqErrType(elmevio.logic.intf.types.ExprErrorDescr o1, elmevio.logic.intf.types.ExprErrorDescr o2) {
      ExprErrorType errType1 = o1.getErrType();
      ExprErrorType errType2 = o2.getErrType();
      if (errType1 == null) {
        return errType2 == null;
      }
      return errType2 != null && errType1.eq(errType2);
    }

    /// <summary>
    /// For an internal error at position 3 of "a+", this yields {expr=a+, ix=3,
    /// errType=internalError}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("expr=");
      buffer.append(getExpr());
      buffer.append(", ");
      buffer.append("ix=");
      buffer.append(getIx());
      buffer.append(", ");
      buffer.append("errType=");
      buffer.append((object) getErrType());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each field hash gets its own offset before the XOR. The string hash comes from
        // StringImpl.hashCode, which matches the StringImpl.equals used by eqExpr, so equal
        // records hash alike.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(expr) + -606070971;
        h ^= ix + -1345880449;
        h ^= errType.GetHashCode() + 411513583;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
