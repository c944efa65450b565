using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl.intf.types.fixer {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ParamFixerMsgType : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -146350714;

    private int hash;

    private static readonly ParamFixerMsgType CONST_UNKNOWNVALUEPARAM = new ParamFixerMsgType(1);

    private static readonly ParamFixerMsgType CONST_UNKNOWNENTITYPARAM = new ParamFixerMsgType(2);

    private readonly int variant;

    private readonly object value;

    private ParamFixerMsgType(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private ParamFixerMsgType(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.fixer.ParamFixerMsgType createUnknownEntity(string value) {
      return new ParamFixerMsgType(0, value);
    }

    public static elmevio.odl.intf.types.fixer.ParamFixerMsgType createUnknownValueParam() {
      return CONST_UNKNOWNVALUEPARAM;
    }

    public static elmevio.odl.intf.types.fixer.ParamFixerMsgType createUnknownEntityParam() {
      return CONST_UNKNOWNENTITYPARAM;
    }

    public virtual bool isUnknownEntity() {
      return variant == 0;
    }

    public virtual string asUnknownEntity() {
      schema.runtime.err.SchemaException.ensure(isUnknownEntity());
      return (string) value;
    }

    public virtual bool isUnknownValueParam() {
      return variant == 1;
    }

    public virtual bool isUnknownEntityParam() {
      return variant == 2;
    }

    public virtual void match() {
      if (!isUnknownEntity() && !isUnknownValueParam() && !isUnknownEntityParam()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isUnknownEntity()) {
        asUnknownEntity();
      } else if (isUnknownValueParam()) {
      } else if (isUnknownEntityParam()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isUnknownEntity()) {
        name = new java.lang.StringBuffer().append("unknownEntity(").append(asUnknownEntity()).append(")").ToString();
      } else if (isUnknownValueParam()) {
        name = "unknownValueParam";
      } else if (isUnknownEntityParam()) {
        name = "unknownEntityParam";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(ParamFixerMsgType obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is ParamFixerMsgType && eq((ParamFixerMsgType) obj);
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
