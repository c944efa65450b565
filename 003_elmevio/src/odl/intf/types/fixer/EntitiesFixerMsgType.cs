using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl.intf.types.fixer {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EntitiesFixerMsgType : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1802687226;

    private int hash;

    private static readonly EntitiesFixerMsgType CONST_ENTITYEXPRESSIONNOTALLOWED = new EntitiesFixerMsgType(2);

    private readonly int variant;

    private readonly object value;

    private EntitiesFixerMsgType(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private EntitiesFixerMsgType(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.fixer.EntitiesFixerMsgType createNoEntity(string value) {
      return new EntitiesFixerMsgType(0, value);
    }

    public static elmevio.odl.intf.types.fixer.EntitiesFixerMsgType createNoReference(string value) {
      return new EntitiesFixerMsgType(1, value);
    }

    public static elmevio.odl.intf.types.fixer.EntitiesFixerMsgType createEntityExpressionNotAllowed() {
      return CONST_ENTITYEXPRESSIONNOTALLOWED;
    }

    public virtual bool isNoEntity() {
      return variant == 0;
    }

    public virtual string asNoEntity() {
      schema.runtime.err.SchemaException.ensure(isNoEntity());
      return (string) value;
    }

    public virtual bool isNoReference() {
      return variant == 1;
    }

    public virtual string asNoReference() {
      schema.runtime.err.SchemaException.ensure(isNoReference());
      return (string) value;
    }

    public virtual bool isEntityExpressionNotAllowed() {
      return variant == 2;
    }

    public virtual void match() {
      if (!isNoEntity() && !isNoReference() && !isEntityExpressionNotAllowed()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isNoEntity()) {
        asNoEntity();
      } else if (isNoReference()) {
        asNoReference();
      } else if (isEntityExpressionNotAllowed()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isNoEntity()) {
        name = new java.lang.StringBuffer().append("noEntity(").append(asNoEntity()).append(")").ToString();
      } else if (isNoReference()) {
        name = new java.lang.StringBuffer().append("noReference(").append(asNoReference()).append(")").ToString();
      } else if (isEntityExpressionNotAllowed()) {
        name = "entityExpressionNotAllowed";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(EntitiesFixerMsgType obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is EntitiesFixerMsgType && eq((EntitiesFixerMsgType) obj);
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
