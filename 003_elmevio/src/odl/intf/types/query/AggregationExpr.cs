using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class AggregationExpr : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -762688553;

    private int hash;

    private readonly elmevio.odl.intf.types.query.ForExpr iter;

    private readonly elmevio.odl.intf.types.query.ValueExpr expr;

    private readonly elmevio.odl.intf.types.query.AggrFunction aggrFunc;

    private AggregationExpr(elmevio.odl.intf.types.query.ForExpr iter, elmevio.odl.intf.types.query.ValueExpr expr, elmevio.odl.intf.types.query.AggrFunction aggrFunc) {
      hash = 0;
      this.iter = iter;
      this.expr = expr;
      this.aggrFunc = aggrFunc;
    }

    public static elmevio.odl.intf.types.query.AggregationExpr create(elmevio.odl.intf.types.query.ForExpr iter, elmevio.odl.intf.types.query.ValueExpr expr, elmevio.odl.intf.types.query.AggrFunction aggrFunc) {
      schema.runtime.err.SchemaException.ensure(iter != null);
      schema.runtime.err.SchemaException.ensure(expr != null);
      schema.runtime.err.SchemaException.ensure(aggrFunc != null);
      return new AggregationExpr(iter, expr, aggrFunc);
    }

    public virtual elmevio.odl.intf.types.query.ForExpr getIter() {
      return iter;
    }

    public virtual elmevio.odl.intf.types.query.ValueExpr getExpr() {
      return expr;
    }

    public virtual elmevio.odl.intf.types.query.AggrFunction getAggrFunc() {
      return aggrFunc;
    }

    public virtual elmevio.odl.intf.types.query.AggregationExpr setIter(elmevio.odl.intf.types.query.ForExpr iter) {
      schema.runtime.err.SchemaException.ensure(iter != null);
      return new AggregationExpr(iter, expr, aggrFunc);
    }

    public virtual elmevio.odl.intf.types.query.AggregationExpr setExpr(elmevio.odl.intf.types.query.ValueExpr expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new AggregationExpr(iter, expr, aggrFunc);
    }

    public virtual elmevio.odl.intf.types.query.AggregationExpr setAggrFunc(elmevio.odl.intf.types.query.AggrFunction aggrFunc) {
      schema.runtime.err.SchemaException.ensure(aggrFunc != null);
      return new AggregationExpr(iter, expr, aggrFunc);
    }

    public override bool Equals(object obj) {
      return obj is AggregationExpr && eq((AggregationExpr) obj);
    }

    public virtual bool eq(AggregationExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqIter(this, obj) && eqExpr(this, obj) && eqAggrFunc(this, obj);
    }

    private static bool eqIter(elmevio.odl.intf.types.query.AggregationExpr o1, elmevio.odl.intf.types.query.AggregationExpr o2) {
      elmevio.odl.intf.types.query.ForExpr iter1 = o1.getIter();
      elmevio.odl.intf.types.query.ForExpr iter2 = o2.getIter();
      if (iter1 == null) {
        return iter2 == null;
      }
      return iter2 != null && iter1.eq(iter2);
    }

    private static bool eqExpr(elmevio.odl.intf.types.query.AggregationExpr o1, elmevio.odl.intf.types.query.AggregationExpr o2) {
      elmevio.odl.intf.types.query.ValueExpr expr1 = o1.getExpr();
      elmevio.odl.intf.types.query.ValueExpr expr2 = o2.getExpr();
      if (expr1 == null) {
        return expr2 == null;
      }
      return expr2 != null && expr1.eq(expr2);
    }

    private static bool eqAggrFunc(elmevio.odl.intf.types.query.AggregationExpr o1, elmevio.odl.intf.types.query.AggregationExpr o2) {
      elmevio.odl.intf.types.query.AggrFunction aggrFunc1 = o1.getAggrFunc();
      elmevio.odl.intf.types.query.AggrFunction aggrFunc2 = o2.getAggrFunc();
      if (aggrFunc1 == null) {
        return aggrFunc2 == null;
      }
      return aggrFunc2 != null && aggrFunc1.eq(aggrFunc2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("iter=");
      buffer.append((object) getIter());
      buffer.append(", ");
      buffer.append("expr=");
      buffer.append((object) getExpr());
      buffer.append(", ");
      buffer.append("aggrFunc=");
      buffer.append((object) getAggrFunc());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= iter.GetHashCode() + -605955992;
        h ^= expr.GetHashCode() + -606070971;
        h ^= aggrFunc.GetHashCode() + 29377349;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
