/*
 * Immutable pairing of a ValueExpr with an ExprFormat, both of which must be non-null. Instances
 * are built through create, and setExpr or setFormat return new copies with one part replaced. eq
 * compares expr before format using their own eq methods, and ToString prints both parts in
 * braces. GetHashCode computes its value once and caches it in the mutable hash field.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.reportschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ValueExprWithFormat : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1636244451;

    /// <summary>
    /// Cache for GetHashCode; zero means not computed, and a computed zero is stored as TYPE_HASH.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.query.ValueExpr expr;

    private readonly elmevio.reportschema.document.ExprFormat format;

    /// <summary>
    /// Stores the arguments without checking them; create and both set methods test them for null
    /// first.
    /// </summary>
    private ValueExprWithFormat(elmevio.odl.intf.types.query.ValueExpr expr, elmevio.reportschema.document.ExprFormat format) {
      hash = 0;
      this.expr = expr;
      this.format = format;
    }

    public static elmevio.reportschema.ValueExprWithFormat create(elmevio.odl.intf.types.query.ValueExpr expr, elmevio.reportschema.document.ExprFormat format) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      schema.runtime.err.SchemaException.ensure(format != null);
      return new ValueExprWithFormat(expr, format);
    }

    public virtual elmevio.odl.intf.types.query.ValueExpr getExpr() {
      return expr;
    }

    public virtual elmevio.reportschema.document.ExprFormat getFormat() {
      return format;
    }

    /// <summary>
    /// Returns a copy with a new expression and the existing format; this instance stays as it was.
    /// </summary>
    public virtual elmevio.reportschema.ValueExprWithFormat setExpr(elmevio.odl.intf.types.query.ValueExpr expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new ValueExprWithFormat(expr, format);
    }

    public virtual elmevio.reportschema.ValueExprWithFormat setFormat(elmevio.reportschema.document.ExprFormat format) {
      schema.runtime.err.SchemaException.ensure(format != null);
      return new ValueExprWithFormat(expr, format);
    }

    public override bool Equals(object obj) {
      return obj is ValueExprWithFormat && eq((ValueExprWithFormat) obj);
    }

    public virtual bool eq(ValueExprWithFormat obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // format is compared only when the expressions are equal.
      return eqExpr(this, obj) && eqFormat(this, obj);
    }

    /// <summary>
    /// Null-aware: equal when both are null, unequal when only one is, and otherwise ValueExpr.eq
    /// decides.
    /// </summary>
    private static bool eqExpr(elmevio.reportschema.ValueExprWithFormat o1, elmevio.reportschema.ValueExprWithFormat o2) {
      elmevio.odl.intf.types.query.ValueExpr expr1 = o1.getExpr();
      elmevio.odl.intf.types.query.ValueExpr expr2 = o2.getExpr();
      if (expr1 == null) {
        return expr2 == null;
      }
      return expr2 != null && expr1.eq(expr2);
    }

    private static bool eqFormat(elmevio.reportschema.ValueExprWithFormat o1, elmevio.reportschema.ValueExprWithFormat o2) {
      elmevio.reportschema.document.ExprFormat format1 = o1.getFormat();
      elmevio.reportschema.document.ExprFormat format2 = o2.getFormat();
      if (format1 == null) {
        return format2 == null;
      }
      return format2 != null && format1.eq(format2);
    }

    /// <summary>
    /// Produces {expr=X, format=F}, where X and F are the fields' own string forms.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("expr=");
      buffer.append((object) getExpr());
      buffer.append(", ");
      buffer.append("format=");
      buffer.append((object) getFormat());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each field hash plus a per-field constant is XORed into TYPE_HASH. The constants keep
        // equal field hashes from cancelling out, and the additions wrap on overflow in the
        // default unchecked context.
        h ^= expr.GetHashCode() + -606070971;
        h ^= format.GetHashCode() + 1701724487;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
