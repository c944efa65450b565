using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class HierarchyExprKind : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -2122999714;

    private int hash;

    private static readonly HierarchyExprKind CONST_LEVEL = new HierarchyExprKind(1);

    private readonly int variant;

    private readonly object value;

    private HierarchyExprKind(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private HierarchyExprKind(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.query.HierarchyExprKind createPath(elmevio.odl.intf.types.query.PathExpr value) {
      return new HierarchyExprKind(0, value);
    }

    public static elmevio.odl.intf.types.query.HierarchyExprKind createLevel() {
      return CONST_LEVEL;
    }

    public static elmevio.odl.intf.types.query.HierarchyExprKind mkPath(elmevio.odl.intf.types.query.ValueExpr pathElem, string sep) {
      return createPath(elmevio.odl.intf.types.query.PathExpr.create(pathElem, sep));
    }

    public virtual bool isPath() {
      return variant == 0;
    }

    public virtual elmevio.odl.intf.types.query.PathExpr asPath() {
      schema.runtime.err.SchemaException.ensure(isPath());
      return (elmevio.odl.intf.types.query.PathExpr) value;
    }

    public virtual bool isLevel() {
      return variant == 1;
    }

    public virtual void match() {
      if (!isPath() && !isLevel()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isPath()) {
        asPath();
      } else if (isLevel()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isPath()) {
        name = new java.lang.StringBuffer().append("path(").append((object) asPath()).append(")").ToString();
      } else if (isLevel()) {
        name = "level";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(HierarchyExprKind obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is HierarchyExprKind && eq((HierarchyExprKind) obj);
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
