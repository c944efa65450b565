using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl.intf.types.fixer {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ExpressionsFixerMsgType : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 899553492;

    private int hash;

    private static readonly ExpressionsFixerMsgType CONST_NOHIERARCHYSUPPORTED = new ExpressionsFixerMsgType(1);

    private static readonly ExpressionsFixerMsgType CONST_NOHIERARCHYENV = new ExpressionsFixerMsgType(2);

    private readonly int variant;

    private readonly object value;

    private ExpressionsFixerMsgType(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private ExpressionsFixerMsgType(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.fixer.ExpressionsFixerMsgType createNoReference(string value) {
      return new ExpressionsFixerMsgType(0, value);
    }

    public static elmevio.odl.intf.types.fixer.ExpressionsFixerMsgType createNoHierarchySupported() {
      return CONST_NOHIERARCHYSUPPORTED;
    }

    public static elmevio.odl.intf.types.fixer.ExpressionsFixerMsgType createNoHierarchyEnv() {
      return CONST_NOHIERARCHYENV;
    }

    public static elmevio.odl.intf.types.fixer.ExpressionsFixerMsgType createCyclicReference(string value) {
      return new ExpressionsFixerMsgType(3, value);
    }

    public static elmevio.odl.intf.types.fixer.ExpressionsFixerMsgType createIllegalReference(string value) {
      return new ExpressionsFixerMsgType(4, value);
    }

    public virtual bool isNoReference() {
      return variant == 0;
    }

    public virtual string asNoReference() {
      schema.runtime.err.SchemaException.ensure(isNoReference());
      return (string) value;
    }

    public virtual bool isNoHierarchySupported() {
      return variant == 1;
    }

    public virtual bool isNoHierarchyEnv() {
      return variant == 2;
    }

    public virtual bool isCyclicReference() {
      return variant == 3;
    }

    public virtual string asCyclicReference() {
      schema.runtime.err.SchemaException.ensure(isCyclicReference());
      return (string) value;
    }

    public virtual bool isIllegalReference() {
      return variant == 4;
    }

    public virtual string asIllegalReference() {
      schema.runtime.err.SchemaException.ensure(isIllegalReference());
      return (string) value;
    }

    public virtual void match() {
      if (!isNoReference() && !isNoHierarchySupported() && !isNoHierarchyEnv() && !isCyclicReference() && !isIllegalReference()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isNoReference()) {
        asNoReference();
      } else if (isNoHierarchySupported()) {
      } else if (isNoHierarchyEnv()) {
      } else if (isCyclicReference()) {
        asCyclicReference();
      } else if (isIllegalReference()) {
        asIllegalReference();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isNoReference()) {
        name = new java.lang.StringBuffer().append("noReference(").append(asNoReference()).append(")").ToString();
      } else if (isNoHierarchySupported()) {
        name = "noHierarchySupported";
      } else if (isNoHierarchyEnv()) {
        name = "noHierarchyEnv";
      } else if (isCyclicReference()) {
        name = new java.lang.StringBuffer().append("cyclicReference(").append(asCyclicReference()).append(")").ToString();
      } else if (isIllegalReference()) {
        name = new java.lang.StringBuffer().append("illegalReference(").append(asIllegalReference()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(ExpressionsFixerMsgType obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is ExpressionsFixerMsgType && eq((ExpressionsFixerMsgType) obj);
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
