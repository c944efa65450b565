using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class OrderedForExpr : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1076316847;

    private int hash;

    private readonly elmevio.odl.intf.types.query.ForExpr iter;

    private readonly elmevio.odl.intf.types.query.SortOrder sortOrder;

    private OrderedForExpr(elmevio.odl.intf.types.query.ForExpr iter, elmevio.odl.intf.types.query.SortOrder sortOrder) {
      hash = 0;
      this.iter = iter;
      this.sortOrder = sortOrder;
    }

    public static elmevio.odl.intf.types.query.OrderedForExpr create(elmevio.odl.intf.types.query.ForExpr iter, elmevio.odl.intf.types.query.SortOrder sortOrder) {
      schema.runtime.err.SchemaException.ensure(iter != null);
      schema.runtime.err.SchemaException.ensure(sortOrder != null);
      return new OrderedForExpr(iter, sortOrder);
    }

    public virtual elmevio.odl.intf.types.query.ForExpr getIter() {
      return iter;
    }

    public virtual elmevio.odl.intf.types.query.SortOrder getSortOrder() {
      return sortOrder;
    }

    public virtual elmevio.odl.intf.types.query.OrderedForExpr setIter(elmevio.odl.intf.types.query.ForExpr iter) {
      schema.runtime.err.SchemaException.ensure(iter != null);
      return new OrderedForExpr(iter, sortOrder);
    }

    public virtual elmevio.odl.intf.types.query.OrderedForExpr setSortOrder(elmevio.odl.intf.types.query.SortOrder sortOrder) {
      schema.runtime.err.SchemaException.ensure(sortOrder != null);
      return new OrderedForExpr(iter, sortOrder);
    }

    public override bool Equals(object obj) {
      return obj is OrderedForExpr && eq((OrderedForExpr) obj);
    }

    public virtual bool eq(OrderedForExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqIter(this, obj) && eqSortOrder(this, obj);
    }

    private static bool eqIter(elmevio.odl.intf.types.query.OrderedForExpr o1, elmevio.odl.intf.types.query.OrderedForExpr o2) {
      elmevio.odl.intf.types.query.ForExpr iter1 = o1.getIter();
      elmevio.odl.intf.types.query.ForExpr iter2 = o2.getIter();
      if (iter1 == null) {
        return iter2 == null;
      }
      return iter2 != null && iter1.eq(iter2);
    }

    private static bool eqSortOrder(elmevio.odl.intf.types.query.OrderedForExpr o1, elmevio.odl.intf.types.query.OrderedForExpr o2) {
      elmevio.odl.intf.types.query.SortOrder sortOrder1 = o1.getSortOrder();
      elmevio.odl.intf.types.query.SortOrder sortOrder2 = o2.getSortOrder();
      if (sortOrder1 == null) {
        return sortOrder2 == null;
      }
      return sortOrder2 != null && sortOrder1.eq(sortOrder2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("iter=");
      buffer.append((object) getIter());
      buffer.append(", ");
      buffer.append("sortOrder=");
      buffer.append((object) getSortOrder());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= iter.GetHashCode() + -605955992;
        h ^= sortOrder.GetHashCode() + 736946432;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
