using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ScalarLinkPath : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 330473323;

    private int hash;

    private readonly int variant;

    private readonly object value;

    private ScalarLinkPath(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.query.ScalarLinkPath createSimple(elmevio.odl.intf.types.query.LinkPath value) {
      return new ScalarLinkPath(0, value);
    }

    public static elmevio.odl.intf.types.query.ScalarLinkPath createAggr(elmevio.odl.intf.types.query.AggrLinkPath value) {
      return new ScalarLinkPath(1, value);
    }

    public static elmevio.odl.intf.types.query.ScalarLinkPath mkAggr(elmevio.odl.intf.types.query.LinkPath linkPath, elmevio.odl.intf.types.query.AggrFunction aggrKind) {
      return createAggr(elmevio.odl.intf.types.query.AggrLinkPath.create(linkPath, aggrKind));
    }

    public virtual bool isSimple() {
      return variant == 0;
    }

    public virtual elmevio.odl.intf.types.query.LinkPath asSimple() {
      schema.runtime.err.SchemaException.ensure(isSimple());
      return (elmevio.odl.intf.types.query.LinkPath) value;
    }

    public virtual bool isAggr() {
      return variant == 1;
    }

    public virtual elmevio.odl.intf.types.query.AggrLinkPath asAggr() {
      schema.runtime.err.SchemaException.ensure(isAggr());
      return (elmevio.odl.intf.types.query.AggrLinkPath) value;
    }

    public virtual void match() {
      if (!isSimple() && !isAggr()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isSimple()) {
        asSimple();
      } else if (isAggr()) {
        asAggr();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isSimple()) {
        name = new java.lang.StringBuffer().append("simple(").append((object) asSimple()).append(")").ToString();
      } else if (isAggr()) {
        name = new java.lang.StringBuffer().append("aggr(").append((object) asAggr()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(ScalarLinkPath obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is ScalarLinkPath && eq((ScalarLinkPath) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
