using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class AggrFunction : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -2108771671;

    private static readonly AggrFunction CONST_SUM = new AggrFunction(0);

    private static readonly AggrFunction CONST_AVG = new AggrFunction(1);

    private static readonly AggrFunction CONST_MAX = new AggrFunction(2);

    private static readonly AggrFunction CONST_MIN = new AggrFunction(3);

    private readonly int variant;

    private AggrFunction(int variant) {
      this.variant = variant;
    }

    public static elmevio.odl.intf.types.query.AggrFunction createSum() {
      return CONST_SUM;
    }

    public static elmevio.odl.intf.types.query.AggrFunction createAvg() {
      return CONST_AVG;
    }

    public static elmevio.odl.intf.types.query.AggrFunction createMax() {
      return CONST_MAX;
    }

    public static elmevio.odl.intf.types.query.AggrFunction createMin() {
      return CONST_MIN;
    }

    public virtual void match() {
      if (!isSum() && !isAvg() && !isMax() && !isMin()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isSum() {
      return variant == 0;
    }

    public virtual bool isAvg() {
      return variant == 1;
    }

    public virtual bool isMax() {
      return variant == 2;
    }

    public virtual bool isMin() {
      return variant == 3;
    }

    public override string ToString() {
      string name;
      if (isSum()) {
        name = "sum";
      } else if (isAvg()) {
        name = "avg";
      } else if (isMax()) {
        name = "max";
      } else if (isMin()) {
        name = "min";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(AggrFunction obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is AggrFunction && eq((AggrFunction) obj);
    }

    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
