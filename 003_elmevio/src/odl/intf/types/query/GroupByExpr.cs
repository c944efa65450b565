using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class GroupByExpr : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1943774763;

    private int hash;

    private readonly elmevio.odl.intf.types.query.GroupByForExpr iter;

    private readonly elmevio.odl.intf.types.query.GroupItems groupItems;

    private readonly elmevio.odl.intf.types.query.ValueExpr filter;

    private GroupByExpr(elmevio.odl.intf.types.query.GroupByForExpr iter, elmevio.odl.intf.types.query.GroupItems groupItems, elmevio.odl.intf.types.query.ValueExpr filter) {
      hash = 0;
      this.iter = iter;
      this.groupItems = groupItems;
      this.filter = filter;
    }

    public static elmevio.odl.intf.types.query.GroupByExpr create(elmevio.odl.intf.types.query.GroupByForExpr iter, elmevio.odl.intf.types.query.GroupItems groupItems, elmevio.odl.intf.types.query.ValueExpr filter) {
      schema.runtime.err.SchemaException.ensure(iter != null);
      schema.runtime.err.SchemaException.ensure(groupItems != null);
      schema.runtime.err.SchemaException.ensure(filter != null);
      return new GroupByExpr(iter, groupItems, filter);
    }

    public virtual elmevio.odl.intf.types.query.GroupByForExpr getIter() {
      return iter;
    }

    public virtual elmevio.odl.intf.types.query.GroupItems getGroupItems() {
      return groupItems;
    }

    public virtual elmevio.odl.intf.types.query.ValueExpr getFilter() {
      return filter;
    }

    public virtual elmevio.odl.intf.types.query.GroupByExpr setIter(elmevio.odl.intf.types.query.GroupByForExpr iter) {
      schema.runtime.err.SchemaException.ensure(iter != null);
      return new GroupByExpr(iter, groupItems, filter);
    }

    public virtual elmevio.odl.intf.types.query.GroupByExpr setGroupItems(elmevio.odl.intf.types.query.GroupItems groupItems) {
      schema.runtime.err.SchemaException.ensure(groupItems != null);
      return new GroupByExpr(iter, groupItems, filter);
    }

    public virtual elmevio.odl.intf.types.query.GroupByExpr setFilter(elmevio.odl.intf.types.query.ValueExpr filter) {
      schema.runtime.err.SchemaException.ensure(filter != null);
      return new GroupByExpr(iter, groupItems, filter);
    }

    public override bool Equals(object obj) {
      return obj is GroupByExpr && eq((GroupByExpr) obj);
    }

    public virtual bool eq(GroupByExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqIter(this, obj) && eqGroupItems(this, obj) && eqFilter(this, obj);
    }

    private static bool eqIter(elmevio.odl.intf.types.query.GroupByExpr o1, elmevio.odl.intf.types.query.GroupByExpr o2) {
      elmevio.odl.intf.types.query.GroupByForExpr iter1 = o1.getIter();
      elmevio.odl.intf.types.query.GroupByForExpr iter2 = o2.getIter();
      if (iter1 == null) {
        return iter2 == null;
      }
      return iter2 != null && iter1.eq(iter2);
    }

    private static bool eqGroupItems(elmevio.odl.intf.types.query.GroupByExpr o1, elmevio.odl.intf.types.query.GroupByExpr o2) {
      elmevio.odl.intf.types.query.GroupItems groupItems1 = o1.getGroupItems();
      elmevio.odl.intf.types.query.GroupItems groupItems2 = o2.getGroupItems();
      if (groupItems1 == null) {
        return groupItems2 == null;
      }
      return groupItems2 != null && groupItems1.eq(groupItems2);
    }

    private static bool eqFilter(elmevio.odl.intf.types.query.GroupByExpr o1, elmevio.odl.intf.types.query.GroupByExpr o2) {
      elmevio.odl.intf.types.query.ValueExpr filter1 = o1.getFilter();
      elmevio.odl.intf.types.query.ValueExpr filter2 = o2.getFilter();
      if (filter1 == null) {
        return filter2 == null;
      }
      return filter2 != null && filter1.eq(filter2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("iter=");
      buffer.append((object) getIter());
      buffer.append(", ");
      buffer.append("groupItems=");
      buffer.append((object) getGroupItems());
      buffer.append(", ");
      buffer.append("filter=");
      buffer.append((object) getFilter());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= iter.GetHashCode() + -605955992;
        h ^= groupItems.GetHashCode() + -832284207;
        h ^= filter.GetHashCode() + 1696011464;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
