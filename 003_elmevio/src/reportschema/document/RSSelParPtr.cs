using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSSelParPtr : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -767015354;

    private int hash;

    private static readonly RSSelParPtr CONST_PAREND = new RSSelParPtr(0);

    private readonly int variant;

    private readonly object value;

    private RSSelParPtr(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private RSSelParPtr(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.reportschema.document.RSSelParPtr createParEnd() {
      return CONST_PAREND;
    }

    public static elmevio.reportschema.document.RSSelParPtr createTextElem(elmevio.reportschema.document.RSSelTextPtr value) {
      return new RSSelParPtr(1, value);
    }

    public static elmevio.reportschema.document.RSSelParPtr createOtherElem(int value) {
      return new RSSelParPtr(2, new java.lang.Integer(value));
    }

    public static elmevio.reportschema.document.RSSelParPtr mkTextElem(int parElemPos, int charPos) {
      return createTextElem(elmevio.reportschema.document.RSSelTextPtr.create(parElemPos, charPos));
    }

    public virtual bool isParEnd() {
      return variant == 0;
    }

    public virtual bool isTextElem() {
      return variant == 1;
    }

    public virtual elmevio.reportschema.document.RSSelTextPtr asTextElem() {
      schema.runtime.err.SchemaException.ensure(isTextElem());
      return (elmevio.reportschema.document.RSSelTextPtr) value;
    }

    public virtual bool isOtherElem() {
      return variant == 2;
    }

    public virtual int asOtherElem() {
      schema.runtime.err.SchemaException.ensure(isOtherElem());
      return ((java.lang.Integer) value).intValue();
    }

    public virtual void match() {
      if (!isParEnd() && !isTextElem() && !isOtherElem()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isParEnd()) {
      } else if (isTextElem()) {
        asTextElem();
      } else if (isOtherElem()) {
        asOtherElem();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isParEnd()) {
        name = "parEnd";
      } else if (isTextElem()) {
        name = new java.lang.StringBuffer().append("textElem(").append((object) asTextElem()).append(")").ToString();
      } else if (isOtherElem()) {
        name = new java.lang.StringBuffer().append("otherElem(").append(asOtherElem()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(RSSelParPtr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RSSelParPtr && eq((RSSelParPtr) obj);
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
