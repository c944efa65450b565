using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSChartType : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1161573641;

    private static readonly RSChartType CONST_PIE = new RSChartType(0);

    private static readonly RSChartType CONST_BAR = new RSChartType(1);

    private static readonly RSChartType CONST_STACKEDBAR = new RSChartType(2);

    private static readonly RSChartType CONST_LINE = new RSChartType(3);

    private readonly int variant;

    private RSChartType(int variant) {
      this.variant = variant;
    }

    public static elmevio.reportschema.document.RSChartType createPie() {
      return CONST_PIE;
    }

    public static elmevio.reportschema.document.RSChartType createBar() {
      return CONST_BAR;
    }

    public static elmevio.reportschema.document.RSChartType createStackedBar() {
      return CONST_STACKEDBAR;
    }

    public static elmevio.reportschema.document.RSChartType createLine() {
      return CONST_LINE;
    }

    public virtual void match() {
      if (!isPie() && !isBar() && !isStackedBar() && !isLine()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isPie() {
      return variant == 0;
    }

    public virtual bool isBar() {
      return variant == 1;
    }

    public virtual bool isStackedBar() {
      return variant == 2;
    }

    public virtual bool isLine() {
      return variant == 3;
    }

    public override string ToString() {
      string name;
      if (isPie()) {
        name = "pie";
      } else if (isBar()) {
        name = "bar";
      } else if (isStackedBar()) {
        name = "stackedBar";
      } else if (isLine()) {
        name = "line";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(RSChartType obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is RSChartType && eq((RSChartType) obj);
    }

    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
