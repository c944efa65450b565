using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl.intf.types.fixer {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class FixerErrorLocation : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 100930971;

    private static readonly FixerErrorLocation CONST_EXPRESSION = new FixerErrorLocation(0);

    private static readonly FixerErrorLocation CONST_FILTER = new FixerErrorLocation(1);

    private static readonly FixerErrorLocation CONST_SORTORDER = new FixerErrorLocation(2);

    private readonly int variant;

    private FixerErrorLocation(int variant) {
      this.variant = variant;
    }

    public static elmevio.odl.intf.types.fixer.FixerErrorLocation createExpression() {
      return CONST_EXPRESSION;
    }

    public static elmevio.odl.intf.types.fixer.FixerErrorLocation createFilter() {
      return CONST_FILTER;
    }

    public static elmevio.odl.intf.types.fixer.FixerErrorLocation createSortOrder() {
      return CONST_SORTORDER;
    }

    public virtual void match() {
      if (!isExpression() && !isFilter() && !isSortOrder()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isExpression() {
      return variant == 0;
    }

    public virtual bool isFilter() {
      return variant == 1;
    }

    public virtual bool isSortOrder() {
      return variant == 2;
    }

    public override string ToString() {
      string name;
      if (isExpression()) {
        name = "expression";
      } else if (isFilter()) {
        name = "filter";
      } else if (isSortOrder()) {
        name = "sortOrder";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(FixerErrorLocation obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is FixerErrorLocation && eq((FixerErrorLocation) obj);
    }

    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
