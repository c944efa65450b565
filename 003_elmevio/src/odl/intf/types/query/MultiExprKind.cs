using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class MultiExprKind : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 613648226;

    private int hash;

    private static readonly MultiExprKind CONST_SUBSTRING = new MultiExprKind(0);

    private static readonly MultiExprKind CONST_INLIST = new MultiExprKind(1);

    private static readonly MultiExprKind CONST_IFELSE = new MultiExprKind(2);

    private static readonly MultiExprKind CONST_TODAY = new MultiExprKind(4);

    private static readonly MultiExprKind CONST_CREATEDATE = new MultiExprKind(5);

    private static readonly MultiExprKind CONST_CREATETIME = new MultiExprKind(6);

    private static readonly MultiExprKind CONST_STRCAT = new MultiExprKind(7);

    private static readonly MultiExprKind CONST_INFIXSTRCAT = new MultiExprKind(8);

    private readonly int variant;

    private readonly object value;

    private MultiExprKind(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private MultiExprKind(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.query.MultiExprKind createSubstring() {
      return CONST_SUBSTRING;
    }

    public static elmevio.odl.intf.types.query.MultiExprKind createInList() {
      return CONST_INLIST;
    }

    public static elmevio.odl.intf.types.query.MultiExprKind createIfElse() {
      return CONST_IFELSE;
    }

    public static elmevio.odl.intf.types.query.MultiExprKind createUserFunc(elmevio.odl.intf.types.erschema.FunctionRef value) {
      return new MultiExprKind(3, value);
    }

    public static elmevio.odl.intf.types.query.MultiExprKind createToday() {
      return CONST_TODAY;
    }

    public static elmevio.odl.intf.types.query.MultiExprKind createCreateDate() {
      return CONST_CREATEDATE;
    }

    public static elmevio.odl.intf.types.query.MultiExprKind createCreateTime() {
      return CONST_CREATETIME;
    }

    public static elmevio.odl.intf.types.query.MultiExprKind createStrCat() {
      return CONST_STRCAT;
    }

    public static elmevio.odl.intf.types.query.MultiExprKind createInfixStrCat() {
      return CONST_INFIXSTRCAT;
    }

    public virtual bool isSubstring() {
      return variant == 0;
    }

    public virtual bool isInList() {
      return variant == 1;
    }

    public virtual bool isIfElse() {
      return variant == 2;
    }

    public virtual bool isUserFunc() {
      return variant == 3;
    }

    public virtual elmevio.odl.intf.types.erschema.FunctionRef asUserFunc() {
      schema.runtime.err.SchemaException.ensure(isUserFunc());
      return (elmevio.odl.intf.types.erschema.FunctionRef) value;
    }

    public virtual bool isToday() {
      return variant == 4;
    }

    public virtual bool isCreateDate() {
      return variant == 5;
    }

    public virtual bool isCreateTime() {
      return variant == 6;
    }

    public virtual bool isStrCat() {
      return variant == 7;
    }

    public virtual bool isInfixStrCat() {
      return variant == 8;
    }

    public virtual void match() {
      if (!isSubstring() && !isInList() && !isIfElse() && !isUserFunc() && !isToday() && !isCreateDate() && !isCreateTime() && !isStrCat() && !isInfixStrCat()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isSubstring()) {
      } else if (isInList()) {
      } else if (isIfElse()) {
      } else if (isUserFunc()) {
        asUserFunc();
      } else if (isToday()) {
      } else if (isCreateDate()) {
      } else if (isCreateTime()) {
      } else if (isStrCat()) {
      } else if (isInfixStrCat()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isSubstring()) {
        name = "substring";
      } else if (isInList()) {
        name = "inList";
      } else if (isIfElse()) {
        name = "ifElse";
      } else if (isUserFunc()) {
        name = new java.lang.StringBuffer().append("userFunc(").append((object) asUserFunc()).append(")").ToString();
      } else if (isToday()) {
        name = "today";
      } else if (isCreateDate()) {
        name = "createDate";
      } else if (isCreateTime()) {
        name = "createTime";
      } else if (isStrCat()) {
        name = "strCat";
      } else if (isInfixStrCat()) {
        name = "infixStrCat";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(MultiExprKind obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is MultiExprKind && eq((MultiExprKind) obj);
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
