using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;

namespace elmevio.reportschema.clipboard {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class TailKind : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -631136220;

    private static readonly TailKind CONST_PARAM = new TailKind(0);

    private static readonly TailKind CONST_STACK = new TailKind(1);

    private static readonly TailKind CONST_ITERGROUP = new TailKind(2);

    private static readonly TailKind CONST_DOMAINALL = new TailKind(3);

    private static readonly TailKind CONST_FUNCTION = new TailKind(4);

    private readonly int variant;

    private TailKind(int variant) {
      this.variant = variant;
    }

    public static elmevio.reportschema.clipboard.TailKind createParam() {
      return CONST_PARAM;
    }

    public static elmevio.reportschema.clipboard.TailKind createStack() {
      return CONST_STACK;
    }

    public static elmevio.reportschema.clipboard.TailKind createIterGroup() {
      return CONST_ITERGROUP;
    }

    public static elmevio.reportschema.clipboard.TailKind createDomainAll() {
      return CONST_DOMAINALL;
    }

    public static elmevio.reportschema.clipboard.TailKind createFunction() {
      return CONST_FUNCTION;
    }

    public virtual void match() {
      if (!isParam() && !isStack() && !isIterGroup() && !isDomainAll() && !isFunction()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isParam() {
      return variant == 0;
    }

    public virtual bool isStack() {
      return variant == 1;
    }

    public virtual bool isIterGroup() {
      return variant == 2;
    }

    public virtual bool isDomainAll() {
      return variant == 3;
    }

    public virtual bool isFunction() {
      return variant == 4;
    }

    public override string ToString() {
      string name;
      if (isParam()) {
        name = "param";
      } else if (isStack()) {
        name = "stack";
      } else if (isIterGroup()) {
        name = "iterGroup";
      } else if (isDomainAll()) {
        name = "domainAll";
      } else if (isFunction()) {
        name = "function";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(TailKind obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is TailKind && eq((TailKind) obj);
    }

    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
