/*
 * Stores a UFExpr together with an AttrRef and an optional name, as an immutable value. create and
 * the setters check that the expression and the attribute are non-null but accept a null name.
 * Each setter builds a new instance from the current fields with one field replaced. eq compares
 * expression, attribute and name in that order, stops at the first mismatch, and compares names by
 * string content. GetHashCode mixes the same three fields once and keeps the result.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.ufn.intf.types;

namespace elmevio.ui.appLogic.ufscomp.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFExprNd : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1900421244;

    private int hash;

    private readonly elmevio.ufn.intf.types.UFExpr expr;

    private readonly AttrRef attr;

    /// <summary>
    /// Optional; null when no name was given, and eqUfnName and GetHashCode both handle that case.
    /// </summary>
    private readonly string ufnName;

    private UFExprNd(elmevio.ufn.intf.types.UFExpr expr, AttrRef attr, string ufnName) {
      hash = 0;
      this.expr = expr;
      this.attr = attr;
      this.ufnName = ufnName;
    }

    /// <summary>
    /// The third argument is not checked, so a null name is allowed, while a null expr or attr
    /// fails its ensure check.
    /// </summary>
    public static elmevio.ui.appLogic.ufscomp.types.UFExprNd create(elmevio.ufn.intf.types.UFExpr expr, AttrRef attr, string ufnNameOrNull) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      schema.runtime.err.SchemaException.ensure(attr != null);
      return new UFExprNd(expr, attr, ufnNameOrNull);
    }

    public virtual elmevio.ufn.intf.types.UFExpr getExpr() {
      return expr;
    }

    public virtual AttrRef getAttr() {
      return attr;
    }

    public virtual string tryGetUfnName() {
      return ufnName;
    }

    public virtual elmevio.ui.appLogic.ufscomp.types.UFExprNd setExpr(elmevio.ufn.intf.types.UFExpr expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new UFExprNd(expr, attr, ufnName);
    }

    public virtual elmevio.ui.appLogic.ufscomp.types.UFExprNd setAttr(AttrRef attr) {
      schema.runtime.err.SchemaException.ensure(attr != null);
      return new UFExprNd(expr, attr, ufnName);
    }

    /// <summary>
    /// Passing null clears the name; expression and attribute are carried over unchanged.
    /// </summary>
    public virtual elmevio.ui.appLogic.ufscomp.types.UFExprNd setUfnName(string ufnNameOrNull) {
      return new UFExprNd(expr, attr, ufnNameOrNull);
    }

    public override bool Equals(object obj) {
      return obj is UFExprNd && eq((UFExprNd) obj);
    }

    /// <summary>
    /// Null and identity are settled first; then the three field comparisons run and short-circuit
    /// on the first false.
    /// </summary>
    public virtual bool eq(UFExprNd obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqExpr(this, obj) && eqAttr(this, obj) && eqUfnName(this, obj);
    }

    private static bool eqExpr(elmevio.ui.appLogic.ufscomp.types.UFExprNd o1, elmevio.ui.appLogic.ufscomp.types.UFExprNd o2) {
      elmevio.ufn.intf.types.UFExpr expr1 = o1.getExpr();
      elmevio.ufn.intf.types.UFExpr expr2 = o2.getExpr();
      if (expr1 == null) {
        return expr2 == null;
      }
      return expr2 != null && expr1.eq(expr2);
    }

    private static bool eqAttr(elmevio.ui.appLogic.ufscomp.types.UFExprNd o1, elmevio.ui.appLogic.ufscomp.types.UFExprNd o2) {
      AttrRef attr1 = o1.getAttr();
      AttrRef attr2 = o2.getAttr();
      if (attr1 == null) {
        return attr2 == null;
      }
      return attr2 != null && attr1.eq(attr2);
    }

    /// <summary>
    /// Names match when both are null, or when both are present and StringImpl.equals reports the
    /// same text.
    /// </summary>
    private static bool eqUfnName(elmevio.ui.appLogic.ufscomp.types.UFExprNd o1, elmevio.ui.appLogic.ufscomp.types.UFExprNd o2) {
      string ufnName1 = o1.tryGetUfnName();
      string ufnName2 = o2.tryGetUfnName();
      if (ufnName1 == null) {
        return ufnName2 == null;
      }
      return ufnName2 != null && com.ms.vjsharp.lang.StringImpl.equals(ufnName1, (object) ufnName2);
    }

    /// <summary>
    /// The name is appended through the string overload rather than as an object, so it appears as
    /// its plain text.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("expr=");
      buffer.append((object) getExpr());
      buffer.append(", ");
      buffer.append("attr=");
      buffer.append((object) getAttr());
      buffer.append(", ");
      buffer.append("ufnName=");
      buffer.append(tryGetUfnName());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // Each field's hash plus a fixed offset is XORed in, and a null name contributes only its
      // offset. A zero result is swapped for TYPE_HASH so that the cache check does not treat it
      // as missing.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= expr.GetHashCode() + -606070971;
        h ^= attr.GetHashCode() + -606193855;
        h ^= ufnName != null ? com.ms.vjsharp.lang.StringImpl.hashCode(ufnName) + 1379224792 : 1379224792;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
