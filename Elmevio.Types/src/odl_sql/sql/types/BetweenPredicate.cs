/*
 * Models an immutable BETWEEN test made of an expression, a low bound, a high bound and a negation
 * flag. create and the set methods check the expression arguments for null and return a new
 * instance, leaving the receiver unchanged. eq compares the three expressions through SqlExpr.eq
 * and the flag by value. GetHashCode mixes the same four fields and caches the result.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl_sql.engine.impl.virtualdriver.types;

namespace elmevio.odl_sql.sql.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class BetweenPredicate : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1198806353;

    /// <summary>
    /// Zero means "not computed yet"; GetHashCode replaces a computed zero with TYPE_HASH so the
    /// cache stays in effect.
    /// </summary>
    private int hash;

    private readonly SqlExpr expr;

    private readonly SqlExpr lowBound;

    private readonly SqlExpr highBound;

    /// <summary>
    /// Takes part in both eq and GetHashCode, so a negated predicate and a plain one over the same
    /// operands are unequal.
    /// </summary>
    private readonly bool not;

    private BetweenPredicate(SqlExpr expr, SqlExpr lowBound, SqlExpr highBound, bool not) {
      hash = 0;
      this.expr = expr;
      this.lowBound = lowBound;
      this.highBound = highBound;
      this.not = not;
    }

    /// <summary>
    /// All three expressions must be non-null, which GetHashCode relies on when it calls their
    /// GetHashCode without checks.
    /// </summary>
    public static elmevio.odl_sql.sql.types.BetweenPredicate create(SqlExpr expr, SqlExpr lowBound, SqlExpr highBound, bool not) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      schema.runtime.err.SchemaException.ensure(lowBound != null);
      schema.runtime.err.SchemaException.ensure(highBound != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new BetweenPredicate(expr, lowBound, highBound, not);
    }

    public virtual SqlExpr getExpr() {
      return expr;
    }

    public virtual SqlExpr getLowBound() {
      return lowBound;
    }

    public virtual SqlExpr getHighBound() {
      return highBound;
    }

    public virtual bool getNot() {
      return not;
    }

    /// <summary>
    /// Each setter replaces one field in a fresh copy; callers must keep the returned predicate,
    /// since this instance is not changed.
    /// </summary>
    public virtual elmevio.odl_sql.sql.types.BetweenPredicate setExpr(SqlExpr expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new BetweenPredicate(expr, lowBound, highBound, not);
    }

    public virtual elmevio.odl_sql.sql.types.BetweenPredicate setLowBound(SqlExpr lowBound) {
      schema.runtime.err.SchemaException.ensure(lowBound != null);
      return new BetweenPredicate(expr, lowBound, highBound, not);
    }

    public virtual elmevio.odl_sql.sql.types.BetweenPredicate setHighBound(SqlExpr highBound) {
      schema.runtime.err.SchemaException.ensure(highBound != null);
      return new BetweenPredicate(expr, lowBound, highBound, not);
    }

    public virtual elmevio.odl_sql.sql.types.BetweenPredicate setNot(bool not) {
      schema.runtime.err.SchemaException.ensure(true);
      return new BetweenPredicate(expr, lowBound, highBound, not);
    }

    public override bool Equals(object obj) {
      return obj is BetweenPredicate && eq((BetweenPredicate) obj);
    }

    public virtual bool eq(BetweenPredicate obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Fields are compared in declaration order, and the chain stops at the first mismatch.
      return eqExpr(this, obj) && eqLowBound(this, obj) && eqHighBound(this, obj) && eqNot(this, obj);
    }

    private static bool eqExpr(elmevio.odl_sql.sql.types.BetweenPredicate o1, elmevio.odl_sql.sql.types.BetweenPredicate o2) {
      SqlExpr expr1 = o1.getExpr();
      SqlExpr expr2 = o2.getExpr();
      if (expr1 == null) {
        return expr2 == null;
      }
      return expr2 != null && expr1.eq(expr2);
    }

    private static bool eqLowBound(elmevio.odl_sql.sql.types.BetweenPredicate o1, elmevio.odl_sql.sql.types.BetweenPredicate o2) {
      SqlExpr lowBound1 = o1.getLowBound();
      SqlExpr lowBound2 = o2.getLowBound();
      if (lowBound1 == null) {
        return lowBound2 == null;
      }
      return lowBound2 != null && lowBound1.eq(lowBound2);
    }

    private static bool eqHighBound(elmevio.odl_sql.sql.types.BetweenPredicate o1, elmevio.odl_sql.sql.types.BetweenPredicate o2) {
      SqlExpr highBound1 = o1.getHighBound();
      SqlExpr highBound2 = o2.getHighBound();
      if (highBound1 == null) {
        return highBound2 == null;
      }
      return highBound2 != null && highBound1.eq(highBound2);
    }

    private static bool eqNot(elmevio.odl_sql.sql.types.BetweenPredicate o1, elmevio.odl_sql.sql.types.BetweenPredicate o2) {
      return o1.getNot() == o2.getNot();
    }

    /// <summary>
    /// Produces text of the form {expr=..., lowBound=..., highBound=..., not=true}, with each
    /// expression rendered by its own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("expr=");
      buffer.append((object) getExpr());
      buffer.append(", ");
      buffer.append("lowBound=");
      buffer.append((object) getLowBound());
      buffer.append(", ");
      buffer.append("highBound=");
      buffer.append((object) getHighBound());
      buffer.append(", ");
      buffer.append("not=");
      buffer.append(getNot());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= expr.GetHashCode() + -606070971;
        h ^= lowBound.GetHashCode() + 945475546;
        h ^= highBound.GetHashCode() + 43914668;
        // The two branches contribute different constants, so flipping not changes the hash even
        // when the expressions are the same.
        h ^= !not ? -1227383684 : 1227383683;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
