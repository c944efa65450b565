using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSChartLegendPos : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1240543594;

    private static readonly RSChartLegendPos CONST_RIGHT = new RSChartLegendPos(0);

    private static readonly RSChartLegendPos CONST_LEFT = new RSChartLegendPos(1);

    private readonly int variant;

    private RSChartLegendPos(int variant) {
      this.variant = variant;
    }

    public static elmevio.reportschema.document.RSChartLegendPos createRight() {
      return CONST_RIGHT;
    }

    public static elmevio.reportschema.document.RSChartLegendPos createLeft() {
      return CONST_LEFT;
    }

    public virtual void match() {
      if (!isRight() && !isLeft()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isRight() {
      return variant == 0;
    }

    public virtual bool isLeft() {
      return variant == 1;
    }

    public override string ToString() {
      string name;
      if (isRight()) {
        name = "right";
      } else if (isLeft()) {
        name = "left";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(RSChartLegendPos obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is RSChartLegendPos && eq((RSChartLegendPos) obj);
    }

    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
