using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class CmpManyKind : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -443984423;

    private static readonly CmpManyKind CONST_ALL = new CmpManyKind(0);

    private static readonly CmpManyKind CONST_ANY = new CmpManyKind(1);

    private readonly int variant;

    private CmpManyKind(int variant) {
      this.variant = variant;
    }

    public static elmevio.odl.intf.types.query.CmpManyKind createAll() {
      return CONST_ALL;
    }

    public static elmevio.odl.intf.types.query.CmpManyKind createAny() {
      return CONST_ANY;
    }

    public virtual void match() {
      if (!isAll() && !isAny()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isAll() {
      return variant == 0;
    }

    public virtual bool isAny() {
      return variant == 1;
    }

    public override string ToString() {
      string name;
      if (isAll()) {
        name = "all";
      } else if (isAny()) {
        name = "any";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(CmpManyKind obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is CmpManyKind && eq((CmpManyKind) obj);
    }

    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
