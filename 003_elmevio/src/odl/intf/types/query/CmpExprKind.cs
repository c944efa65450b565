using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class CmpExprKind : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1781943919;

    private static readonly CmpExprKind CONST_EQ = new CmpExprKind(0);

    private static readonly CmpExprKind CONST_NEQ = new CmpExprKind(1);

    private static readonly CmpExprKind CONST_GT = new CmpExprKind(2);

    private static readonly CmpExprKind CONST_LT = new CmpExprKind(3);

    private static readonly CmpExprKind CONST_GEQ = new CmpExprKind(4);

    private static readonly CmpExprKind CONST_LEQ = new CmpExprKind(5);

    private readonly int variant;

    private CmpExprKind(int variant) {
      this.variant = variant;
    }

    public static elmevio.odl.intf.types.query.CmpExprKind createEq() {
      return CONST_EQ;
    }

    public static elmevio.odl.intf.types.query.CmpExprKind createNeq() {
      return CONST_NEQ;
    }

    public static elmevio.odl.intf.types.query.CmpExprKind createGt() {
      return CONST_GT;
    }

    public static elmevio.odl.intf.types.query.CmpExprKind createLt() {
      return CONST_LT;
    }

    public static elmevio.odl.intf.types.query.CmpExprKind createGeq() {
      return CONST_GEQ;
    }

    public static elmevio.odl.intf.types.query.CmpExprKind createLeq() {
      return CONST_LEQ;
    }

    public virtual void match() {
      if (!isEq() && !isNeq() && !isGt() && !isLt() && !isGeq() && !isLeq()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isEq() {
      return variant == 0;
    }

    public virtual bool isNeq() {
      return variant == 1;
    }

    public virtual bool isGt() {
      return variant == 2;
    }

    public virtual bool isLt() {
      return variant == 3;
    }

    public virtual bool isGeq() {
      return variant == 4;
    }

    public virtual bool isLeq() {
      return variant == 5;
    }

    public override string ToString() {
      string name;
      if (isEq()) {
        name = "eq";
      } else if (isNeq()) {
        name = "neq";
      } else if (isGt()) {
        name = "gt";
      } else if (isLt()) {
        name = "lt";
      } else if (isGeq()) {
        name = "geq";
      } else if (isLeq()) {
        name = "leq";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(CmpExprKind obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is CmpExprKind && eq((CmpExprKind) obj);
    }

    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
