/*
 * Holds an immutable node that pairs an operator, its operand expressions and a result data type.
 * Nodes are built only through create, which rejects a null for any of the three. Each set method
 * returns a new node with one field replaced and leaves the receiver unchanged. Equality goes
 * field by field through each field's eq, and the hash is computed on first request and then
 * cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;

namespace elmevio.odl_sql.engine.planner.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SimpleCExpr : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Hash seed, also stored instead of a computed zero; see GetHashCode.
    /// </summary>
    private const int TYPE_HASH = 221776454;

    private int hash;

    private readonly CExprOp op;

    private readonly CExprs exprs;

    private readonly elmevio.odl.intf.types.datatypes.DataType type;

    /// <summary>
    /// This is private; create and the set methods do the null checks before they call it.
    /// </summary>
    private SimpleCExpr(CExprOp op, CExprs exprs, elmevio.odl.intf.types.datatypes.DataType type) {
      hash = 0;
      this.op = op;
      this.exprs = exprs;
      this.type = type;
    }

    public static elmevio.odl_sql.engine.planner.types.SimpleCExpr create(CExprOp op, CExprs exprs, elmevio.odl.intf.types.datatypes.DataType type) {
      schema.runtime.err.SchemaException.ensure(op != null);
      schema.runtime.err.SchemaException.ensure(exprs != null);
      schema.runtime.err.SchemaException.ensure(type != null);
      return new SimpleCExpr(op, exprs, type);
    }

    public virtual CExprOp getOp() {
      return op;
    }

    public virtual CExprs getExprs() {
      return exprs;
    }

    public virtual elmevio.odl.intf.types.datatypes.DataType getType() {
      return type;
    }

    public virtual elmevio.odl_sql.engine.planner.types.SimpleCExpr setOp(CExprOp op) {
      schema.runtime.err.SchemaException.ensure(op != null);
      return new SimpleCExpr(op, exprs, type);
    }

    public virtual elmevio.odl_sql.engine.planner.types.SimpleCExpr setExprs(CExprs exprs) {
      schema.runtime.err.SchemaException.ensure(exprs != null);
      return new SimpleCExpr(op, exprs, type);
    }

    public virtual elmevio.odl_sql.engine.planner.types.SimpleCExpr setType(elmevio.odl.intf.types.datatypes.DataType type) {
      schema.runtime.err.SchemaException.ensure(type != null);
      return new SimpleCExpr(op, exprs, type);
    }

    public override bool Equals(object obj) {
      return obj is SimpleCExpr && eq((SimpleCExpr) obj);
    }

    /// <summary>
    /// Identity is checked first. Otherwise op, exprs and type must all be eq, compared in that
    /// order, and the check stops at the first mismatch.
    /// </summary>
    public virtual bool eq(SimpleCExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqOp(this, obj) && eqExprs(this, obj) && eqType(this, obj);
    }

    /// <summary>
    /// Null matches only null, and a non-null op is compared with CExprOp.eq. eqExprs and eqType
    /// follow the same shape with their own types' eq.
    /// </summary>
    private static bool eqOp(elmevio.odl_sql.engine.planner.types.SimpleCExpr o1, elmevio.odl_sql.engine.planner.types.SimpleCExpr o2) {
      CExprOp op1 = o1.getOp();
      CExprOp op2 = o2.getOp();
      if (op1 == null) {
        return op2 == null;
      }
      return op2 != null && op1.eq(op2);
    }

    private static bool eqExprs(elmevio.odl_sql.engine.planner.types.SimpleCExpr o1, elmevio.odl_sql.engine.planner.types.SimpleCExpr o2) {
      CExprs exprs1 = o1.getExprs();
      CExprs exprs2 = o2.getExprs();
      if (exprs1 == null) {
        return exprs2 == null;
      }
      return exprs2 != null && exprs1.eq(exprs2);
    }

    private static bool eqType(elmevio.odl_sql.engine.planner.types.SimpleCExpr o1, elmevio.odl_sql.engine.planner.types.SimpleCExpr o2) {
      elmevio.odl.intf.types.datatypes.DataType type1 = o1.getType();
      elmevio.odl.intf.types.datatypes.DataType type2 = o2.getType();
      if (type1 == null) {
        return type2 == null;
      }
      return type2 != null && type1.eq(type2);
    }

    /// <summary>
    /// Produces {op=..., exprs=..., type=...}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("op=");
      buffer.append((object) getOp());
      buffer.append(", ");
      buffer.append("exprs=");
      buffer.append((object) getExprs());
      buffer.append(", ");
      buffer.append("type=");
      buffer.append((object) getType());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Fills hash on first use: TYPE_HASH XOR each field's hash plus a per-field constant. A
    /// computed zero is replaced by TYPE_HASH, so the value is not recomputed on every call.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= op.GetHashCode() + -1345880271;
        h ^= exprs.GetHashCode() + -1608330802;
        h ^= type.GetHashCode() + -605623158;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
