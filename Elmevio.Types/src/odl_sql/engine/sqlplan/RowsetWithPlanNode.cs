/*
 * Pairs a SqlRowsetDict with a PlanNode as one value object. Instances come from create or from
 * setRowset and setPlanNode, which copy the untouched field into a new object; every path requires
 * the supplied fields to be non-null. Equality needs both fields to match through their own eq
 * methods. GetHashCode mixes both fields once and caches the result in hash.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl_sql.sql.types;

namespace elmevio.odl_sql.engine.sqlplan {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RowsetWithPlanNode : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1746485305;

    /// <summary>
    /// Lazily filled by GetHashCode and left at 0 until the first call.
    /// </summary>
    private int hash;

    private readonly elmevio.odl_sql.engine.sqlplan.SqlRowsetDict rowset;

    private readonly PlanNode planNode;

    private RowsetWithPlanNode(elmevio.odl_sql.engine.sqlplan.SqlRowsetDict rowset, PlanNode planNode) {
      hash = 0;
      this.rowset = rowset;
      this.planNode = planNode;
    }

    public static elmevio.odl_sql.engine.sqlplan.RowsetWithPlanNode create(elmevio.odl_sql.engine.sqlplan.SqlRowsetDict rowset, PlanNode planNode) {
      schema.runtime.err.SchemaException.ensure(rowset != null);
      schema.runtime.err.SchemaException.ensure(planNode != null);
      return new RowsetWithPlanNode(rowset, planNode);
    }

    public virtual elmevio.odl_sql.engine.sqlplan.SqlRowsetDict getRowset() {
      return rowset;
    }

    public virtual PlanNode getPlanNode() {
      return planNode;
    }

    /// <summary>
    /// Returns a copy with the new rowset and the same plan node; the receiver keeps its old
    /// rowset.
    /// </summary>
    public virtual elmevio.odl_sql.engine.sqlplan.RowsetWithPlanNode setRowset(elmevio.odl_sql.engine.sqlplan.SqlRowsetDict rowset) {
      schema.runtime.err.SchemaException.ensure(rowset != null);
      return new RowsetWithPlanNode(rowset, planNode);
    }

    public virtual elmevio.odl_sql.engine.sqlplan.RowsetWithPlanNode setPlanNode(PlanNode planNode) {
      schema.runtime.err.SchemaException.ensure(planNode != null);
      return new RowsetWithPlanNode(rowset, planNode);
    }

    public override bool Equals(object obj) {
      return obj is RowsetWithPlanNode && eq((RowsetWithPlanNode) obj);
    }

    public virtual bool eq(RowsetWithPlanNode obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The rowset comparison runs first and && short-circuits, so planNode.eq is called only when
      // the rowsets are equal.
      return eqRowset(this, obj) && eqPlanNode(this, obj);
    }

    private static bool eqRowset(elmevio.odl_sql.engine.sqlplan.RowsetWithPlanNode o1, elmevio.odl_sql.engine.sqlplan.RowsetWithPlanNode o2) {
      elmevio.odl_sql.engine.sqlplan.SqlRowsetDict rowset1 = o1.getRowset();
      elmevio.odl_sql.engine.sqlplan.SqlRowsetDict rowset2 = o2.getRowset();
      // Two null rowsets count as equal, and a null against a value counts as unequal.
      if (rowset1 == null) {
        return rowset2 == null;
      }
      return rowset2 != null && rowset1.eq(rowset2);
    }

    private static bool eqPlanNode(elmevio.odl_sql.engine.sqlplan.RowsetWithPlanNode o1, elmevio.odl_sql.engine.sqlplan.RowsetWithPlanNode o2) {
      PlanNode planNode1 = o1.getPlanNode();
      PlanNode planNode2 = o2.getPlanNode();
      if (planNode1 == null) {
        return planNode2 == null;
      }
      return planNode2 != null && planNode1.eq(planNode2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("rowset=");
      buffer.append((object) getRowset());
      buffer.append(", ");
      buffer.append("planNode=");
      buffer.append((object) getPlanNode());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each field gets its own offset before the XOR. Two fields with equal hashes therefore do
        // not cancel to 0, as they would under a plain XOR.
        h ^= rowset.GetHashCode() + 2045429144;
        h ^= planNode.GetHashCode() + 369042971;
        // A zero result is replaced by TYPE_HASH so that 0 keeps meaning "not yet computed".
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
