/*
 * Wraps the root PlanNode of a query plan as a value object. create and setRoot are the only ways
 * to build one; both require a non-null root and return a fresh instance. Equality compares roots
 * with PlanNode.eq, and the hash is computed once from the root and then cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl_sql.sql.types;

namespace elmevio.odl_sql.engine.sqlplan {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class QuerySqlPlan : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -366147505;

    /// <summary>
    /// Cached hash, where 0 means not yet computed; for that reason GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly PlanNode root;

    private QuerySqlPlan(PlanNode root) {
      hash = 0;
      this.root = root;
    }

    public static elmevio.odl_sql.engine.sqlplan.QuerySqlPlan create(PlanNode root) {
      schema.runtime.err.SchemaException.ensure(root != null);
      return new QuerySqlPlan(root);
    }

    public virtual PlanNode getRoot() {
      return root;
    }

    /// <summary>
    /// Leaves this plan unchanged; since root is the only field, the result is the same as
    /// create(root).
    /// </summary>
    public virtual elmevio.odl_sql.engine.sqlplan.QuerySqlPlan setRoot(PlanNode root) {
      schema.runtime.err.SchemaException.ensure(root != null);
      return new QuerySqlPlan(root);
    }

    public override bool Equals(object obj) {
      return obj is QuerySqlPlan && eq((QuerySqlPlan) obj);
    }

    public virtual bool eq(QuerySqlPlan obj) {
      if (obj == null) {
        return false;
      }
      // The reference check skips the tree comparison when both sides are the same object.
      if ((object) this == (object) obj) {
        return true;
      }
      return eqRoot(this, obj);
    }

    private static bool eqRoot(elmevio.odl_sql.engine.sqlplan.QuerySqlPlan o1, elmevio.odl_sql.engine.sqlplan.QuerySqlPlan o2) {
      PlanNode root1 = o1.getRoot();
      PlanNode root2 = o2.getRoot();
      if (root1 == null) {
        return root2 == null;
      }
      return root2 != null && root1.eq(root2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("root=");
      buffer.append((object) getRoot());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // The result is TYPE_HASH XOR (root hash + a fixed offset). If that comes out as 0,
        // TYPE_HASH is cached instead, so later calls do not recompute.
        h ^= root.GetHashCode() + -605692366;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
