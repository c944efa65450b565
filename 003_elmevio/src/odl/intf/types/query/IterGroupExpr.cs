using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class IterGroupExpr : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 634494140;

    private int hash;

    private readonly int @ref;

    private readonly elmevio.odl.intf.types.query.ValueExpr filter;

    private IterGroupExpr(int @ref, elmevio.odl.intf.types.query.ValueExpr filter) {
      hash = 0;
      this.@ref = @ref;
      this.filter = filter;
    }

    public static elmevio.odl.intf.types.query.IterGroupExpr create(int @ref, elmevio.odl.intf.types.query.ValueExpr filter) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(filter != null);
      return new IterGroupExpr(@ref, filter);
    }

    public virtual int getRef() {
      return @ref;
    }

    public virtual elmevio.odl.intf.types.query.ValueExpr getFilter() {
      return filter;
    }

    public virtual elmevio.odl.intf.types.query.IterGroupExpr setRef(int @ref) {
      schema.runtime.err.SchemaException.ensure(true);
      return new IterGroupExpr(@ref, filter);
    }

    public virtual elmevio.odl.intf.types.query.IterGroupExpr setFilter(elmevio.odl.intf.types.query.ValueExpr filter) {
      schema.runtime.err.SchemaException.ensure(filter != null);
      return new IterGroupExpr(@ref, filter);
    }

    public override bool Equals(object obj) {
      return obj is IterGroupExpr && eq((IterGroupExpr) obj);
    }

    public virtual bool eq(IterGroupExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqRef(this, obj) && eqFilter(this, obj);
    }

    private static bool eqRef(elmevio.odl.intf.types.query.IterGroupExpr o1, elmevio.odl.intf.types.query.IterGroupExpr o2) {
      return o1.getRef() == o2.getRef();
    }

    private static bool eqFilter(elmevio.odl.intf.types.query.IterGroupExpr o1, elmevio.odl.intf.types.query.IterGroupExpr o2) {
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
      buffer.append("ref=");
      buffer.append(getRef());
      buffer.append(", ");
      buffer.append("filter=");
      buffer.append((object) getFilter());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= @ref + 1227387203;
        h ^= filter.GetHashCode() + 1696011464;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
