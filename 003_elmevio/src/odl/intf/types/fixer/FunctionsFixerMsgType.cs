using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl.intf.types.fixer {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class FunctionsFixerMsgType : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 266778516;

    private int hash;

    private readonly int variant;

    private readonly object value;

    private FunctionsFixerMsgType(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.fixer.FunctionsFixerMsgType createNoFunction(string value) {
      return new FunctionsFixerMsgType(0, value);
    }

    public static elmevio.odl.intf.types.fixer.FunctionsFixerMsgType createIncorrectNumberOfArguments(string value) {
      return new FunctionsFixerMsgType(1, value);
    }

    public virtual bool isNoFunction() {
      return variant == 0;
    }

    public virtual string asNoFunction() {
      schema.runtime.err.SchemaException.ensure(isNoFunction());
      return (string) value;
    }

    public virtual bool isIncorrectNumberOfArguments() {
      return variant == 1;
    }

    public virtual string asIncorrectNumberOfArguments() {
      schema.runtime.err.SchemaException.ensure(isIncorrectNumberOfArguments());
      return (string) value;
    }

    public virtual void match() {
      if (!isNoFunction() && !isIncorrectNumberOfArguments()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isNoFunction()) {
        asNoFunction();
      } else if (isIncorrectNumberOfArguments()) {
        asIncorrectNumberOfArguments();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isNoFunction()) {
        name = new java.lang.StringBuffer().append("noFunction(").append(asNoFunction()).append(")").ToString();
      } else if (isIncorrectNumberOfArguments()) {
        name = new java.lang.StringBuffer().append("incorrectNumberOfArguments(").append(asIncorrectNumberOfArguments()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(FunctionsFixerMsgType obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is FunctionsFixerMsgType && eq((FunctionsFixerMsgType) obj);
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
