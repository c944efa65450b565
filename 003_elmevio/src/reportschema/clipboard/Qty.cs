using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;

namespace elmevio.reportschema.clipboard {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Qty : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 81558;

    private static readonly Qty CONST_ONE = new Qty(0);

    private static readonly Qty CONST_MANY = new Qty(1);

    private readonly int variant;

    private Qty(int variant) {
      this.variant = variant;
    }

    public static elmevio.reportschema.clipboard.Qty createOne() {
      return CONST_ONE;
    }

    public static elmevio.reportschema.clipboard.Qty createMany() {
      return CONST_MANY;
    }

    public virtual void match() {
      if (!isOne() && !isMany()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isOne() {
      return variant == 0;
    }

    public virtual bool isMany() {
      return variant == 1;
    }

    public override string ToString() {
      string name;
      if (isOne()) {
        name = "one";
      } else if (isMany()) {
        name = "many";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(Qty obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is Qty && eq((Qty) obj);
    }

    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
