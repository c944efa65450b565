using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class BinaryExprKind : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 907743850;

    private int hash;

    private static readonly BinaryExprKind CONST_ADD = new BinaryExprKind(0);

    private static readonly BinaryExprKind CONST_SUB = new BinaryExprKind(1);

    private static readonly BinaryExprKind CONST_MUL = new BinaryExprKind(2);

    private static readonly BinaryExprKind CONST_DIV = new BinaryExprKind(3);

    private static readonly BinaryExprKind CONST_AND = new BinaryExprKind(4);

    private static readonly BinaryExprKind CONST_OR = new BinaryExprKind(5);

    private static readonly BinaryExprKind CONST_NVL = new BinaryExprKind(6);

    private static readonly BinaryExprKind CONST_STRPREFIX = new BinaryExprKind(8);

    private static readonly BinaryExprKind CONST_STRSUFFIX = new BinaryExprKind(9);

    private static readonly BinaryExprKind CONST_STRPOS = new BinaryExprKind(10);

    private readonly int variant;

    private readonly object value;

    private BinaryExprKind(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private BinaryExprKind(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.query.BinaryExprKind createAdd() {
      return CONST_ADD;
    }

    public static elmevio.odl.intf.types.query.BinaryExprKind createSub() {
      return CONST_SUB;
    }

    public static elmevio.odl.intf.types.query.BinaryExprKind createMul() {
      return CONST_MUL;
    }

    public static elmevio.odl.intf.types.query.BinaryExprKind createDiv() {
      return CONST_DIV;
    }

    public static elmevio.odl.intf.types.query.BinaryExprKind createAnd() {
      return CONST_AND;
    }

    public static elmevio.odl.intf.types.query.BinaryExprKind createOr() {
      return CONST_OR;
    }

    public static elmevio.odl.intf.types.query.BinaryExprKind createNvl() {
      return CONST_NVL;
    }

    public static elmevio.odl.intf.types.query.BinaryExprKind createCmp(elmevio.odl.intf.types.query.CmpExprKind value) {
      return new BinaryExprKind(7, value);
    }

    public static elmevio.odl.intf.types.query.BinaryExprKind createStrPrefix() {
      return CONST_STRPREFIX;
    }

    public static elmevio.odl.intf.types.query.BinaryExprKind createStrSuffix() {
      return CONST_STRSUFFIX;
    }

    public static elmevio.odl.intf.types.query.BinaryExprKind createStrPos() {
      return CONST_STRPOS;
    }

    public static elmevio.odl.intf.types.query.BinaryExprKind createDateDiff(elmevio.odl.intf.types.query.DatePart value) {
      return new BinaryExprKind(11, value);
    }

    public static elmevio.odl.intf.types.query.BinaryExprKind createDateAdd(elmevio.odl.intf.types.query.DatePart value) {
      return new BinaryExprKind(12, value);
    }

    public virtual bool isAdd() {
      return variant == 0;
    }

    public virtual bool isSub() {
      return variant == 1;
    }

    public virtual bool isMul() {
      return variant == 2;
    }

    public virtual bool isDiv() {
      return variant == 3;
    }

    public virtual bool isAnd() {
      return variant == 4;
    }

    public virtual bool isOr() {
      return variant == 5;
    }

    public virtual bool isNvl() {
      return variant == 6;
    }

    public virtual bool isCmp() {
      return variant == 7;
    }

    public virtual elmevio.odl.intf.types.query.CmpExprKind asCmp() {
      schema.runtime.err.SchemaException.ensure(isCmp());
      return (elmevio.odl.intf.types.query.CmpExprKind) value;
    }

    public virtual bool isStrPrefix() {
      return variant == 8;
    }

    public virtual bool isStrSuffix() {
      return variant == 9;
    }

    public virtual bool isStrPos() {
      return variant == 10;
    }

    public virtual bool isDateDiff() {
      return variant == 11;
    }

    public virtual elmevio.odl.intf.types.query.DatePart asDateDiff() {
      schema.runtime.err.SchemaException.ensure(isDateDiff());
      return (elmevio.odl.intf.types.query.DatePart) value;
    }

    public virtual bool isDateAdd() {
      return variant == 12;
    }

    public virtual elmevio.odl.intf.types.query.DatePart asDateAdd() {
      schema.runtime.err.SchemaException.ensure(isDateAdd());
      return (elmevio.odl.intf.types.query.DatePart) value;
    }

    public virtual void match() {
      if (!isAdd() && !isSub() && !isMul() && !isDiv() && !isAnd() && !isOr() && !isNvl() && !isCmp() && !isStrPrefix() && !isStrSuffix() && !isStrPos() && !isDateDiff() && !isDateAdd()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isAdd()) {
      } else if (isSub()) {
      } else if (isMul()) {
      } else if (isDiv()) {
      } else if (isAnd()) {
      } else if (isOr()) {
      } else if (isNvl()) {
      } else if (isCmp()) {
        asCmp();
      } else if (isStrPrefix()) {
      } else if (isStrSuffix()) {
      } else if (isStrPos()) {
      } else if (isDateDiff()) {
        asDateDiff();
      } else if (isDateAdd()) {
        asDateAdd();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isAdd()) {
        name = "add";
      } else if (isSub()) {
        name = "sub";
      } else if (isMul()) {
        name = "mul";
      } else if (isDiv()) {
        name = "div";
      } else if (isAnd()) {
        name = "and";
      } else if (isOr()) {
        name = "or";
      } else if (isNvl()) {
        name = "nvl";
      } else if (isCmp()) {
        name = new java.lang.StringBuffer().append("cmp(").append((object) asCmp()).append(")").ToString();
      } else if (isStrPrefix()) {
        name = "strPrefix";
      } else if (isStrSuffix()) {
        name = "strSuffix";
      } else if (isStrPos()) {
        name = "strPos";
      } else if (isDateDiff()) {
        name = new java.lang.StringBuffer().append("dateDiff(").append((object) asDateDiff()).append(")").ToString();
      } else if (isDateAdd()) {
        name = new java.lang.StringBuffer().append("dateAdd(").append((object) asDateAdd()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(BinaryExprKind obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is BinaryExprKind && eq((BinaryExprKind) obj);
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
