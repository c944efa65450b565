using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl.intf.types.fixer {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class AttributesFixerMsgType : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 489421712;

    private int hash;

    private readonly int variant;

    private readonly object value;

    private AttributesFixerMsgType(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.fixer.AttributesFixerMsgType createNoAttribute(elmevio.odl.intf.types.fixer.AttributeFixerMsg value) {
      return new AttributesFixerMsgType(0, value);
    }

    public static elmevio.odl.intf.types.fixer.AttributesFixerMsgType createNoSingularLink(string value) {
      return new AttributesFixerMsgType(1, value);
    }

    public virtual bool isNoAttribute() {
      return variant == 0;
    }

    public virtual elmevio.odl.intf.types.fixer.AttributeFixerMsg asNoAttribute() {
      schema.runtime.err.SchemaException.ensure(isNoAttribute());
      return (elmevio.odl.intf.types.fixer.AttributeFixerMsg) value;
    }

    public virtual bool isNoSingularLink() {
      return variant == 1;
    }

    public virtual string asNoSingularLink() {
      schema.runtime.err.SchemaException.ensure(isNoSingularLink());
      return (string) value;
    }

    public virtual void match() {
      if (!isNoAttribute() && !isNoSingularLink()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isNoAttribute()) {
        asNoAttribute();
      } else if (isNoSingularLink()) {
        asNoSingularLink();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isNoAttribute()) {
        name = new java.lang.StringBuffer().append("noAttribute(").append((object) asNoAttribute()).append(")").ToString();
      } else if (isNoSingularLink()) {
        name = new java.lang.StringBuffer().append("noSingularLink(").append(asNoSingularLink()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(AttributesFixerMsgType obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is AttributesFixerMsgType && eq((AttributesFixerMsgType) obj);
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
