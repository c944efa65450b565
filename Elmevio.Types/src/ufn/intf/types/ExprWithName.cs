/*
 * Holds an immutable pairing of a ValueExpr with a non-null string name. create and both setters
 * reject null, and the setters return a new instance rather than modifying this one. Equality
 * compares the expression with ValueExpr.eq and the name by string content. The hash is derived
 * from both parts and cached lazily.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ExprWithName : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1871349338;

    /// <summary>
    /// Lazily filled hash cache, where zero means not yet computed.
    /// </summary>
    private int hash;

    private readonly ValueExpr expr;

    private readonly string name;

    /// <summary>
    /// No checks happen here; every public path to this constructor validates both arguments first.
    /// </summary>
    private ExprWithName(ValueExpr expr, string name) {
      hash = 0;
      this.expr = expr;
      this.name = name;
    }

    public static elmevio.ufn.intf.types.ExprWithName create(ValueExpr expr, string name) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      schema.runtime.err.SchemaException.ensure(name != null);
      return new ExprWithName(expr, name);
    }

    public virtual ValueExpr getExpr() {
      return expr;
    }

    public virtual string getName() {
      return name;
    }

    /// <summary>
    /// Returns a copy holding the new expression and the current name.
    /// </summary>
    public virtual elmevio.ufn.intf.types.ExprWithName setExpr(ValueExpr expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new ExprWithName(expr, name);
    }

    public virtual elmevio.ufn.intf.types.ExprWithName setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new ExprWithName(expr, name);
    }

    public override bool Equals(object obj) {
      return obj is ExprWithName && eq((ExprWithName) obj);
    }

    public virtual bool eq(ExprWithName obj) {
      if (obj == null) {
        return false;
      }
      // Reference identity skips the field comparison.
      if ((object) this == (object) obj) {
        return true;
      }
      return eqExpr(this, obj) && eqName(this, obj);
    }

    private static bool eqExpr(elmevio.ufn.intf.types.ExprWithName o1, elmevio.ufn.intf.types.ExprWithName o2) {
      ValueExpr expr1 = o1.getExpr();
      ValueExpr expr2 = o2.getExpr();
      if (expr1 == null) {
        return expr2 == null;
      }
      // Expressions are compared structurally through ValueExpr.eq, not by reference.
      return expr2 != null && expr1.eq(expr2);
    }

    private static bool eqName(elmevio.ufn.intf.types.ExprWithName o1, elmevio.ufn.intf.types.ExprWithName o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      // Names are compared by string content.
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("expr=");
      // The expression is appended through its own ToString.
      buffer.append((object) getExpr());
      buffer.append(", ");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // expr is dereferenced without a null check, because construction guarantees it is
        // non-null.
        h ^= expr.GetHashCode() + -606070971;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        // A zero result is replaced by TYPE_HASH to keep zero as the "not computed" marker.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
