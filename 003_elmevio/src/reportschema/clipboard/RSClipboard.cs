using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;

namespace elmevio.reportschema.clipboard {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSClipboard : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -48305067;

    private int hash;

    private static readonly RSClipboard CONST_EMPTY = new RSClipboard(0);

    private readonly int variant;

    private readonly object value;

    private RSClipboard(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private RSClipboard(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.reportschema.clipboard.RSClipboard createEmpty() {
      return CONST_EMPTY;
    }

    public static elmevio.reportschema.clipboard.RSClipboard createContent(elmevio.reportschema.clipboard.ContentClipboardExt value) {
      return new RSClipboard(1, value);
    }

    public static elmevio.reportschema.clipboard.RSClipboard createEntityPart(elmevio.reportschema.clipboard.EntityPart value) {
      return new RSClipboard(2, value);
    }

    public static elmevio.reportschema.clipboard.RSClipboard createValue(elmevio.reportschema.clipboard.ValueClipboardExt value) {
      return new RSClipboard(3, value);
    }

    public static elmevio.reportschema.clipboard.RSClipboard mkContent(elmevio.reportschema.clipboard.ClipboardDataContext context, elmevio.reportschema.document.RSContent content, bool cutPar, string titleOrNull) {
      return createContent(elmevio.reportschema.clipboard.ContentClipboardExt.create(context, content, cutPar, titleOrNull));
    }

    public static elmevio.reportschema.clipboard.RSClipboard mkValue(elmevio.reportschema.clipboard.ValueTail tail) {
      return createValue(elmevio.reportschema.clipboard.ValueClipboardExt.create(tail));
    }

    public virtual bool isEmpty() {
      return variant == 0;
    }

    public virtual bool isContent() {
      return variant == 1;
    }

    public virtual elmevio.reportschema.clipboard.ContentClipboardExt asContent() {
      schema.runtime.err.SchemaException.ensure(isContent());
      return (elmevio.reportschema.clipboard.ContentClipboardExt) value;
    }

    public virtual bool isEntityPart() {
      return variant == 2;
    }

    public virtual elmevio.reportschema.clipboard.EntityPart asEntityPart() {
      schema.runtime.err.SchemaException.ensure(isEntityPart());
      return (elmevio.reportschema.clipboard.EntityPart) value;
    }

    public virtual bool isValue() {
      return variant == 3;
    }

    public virtual elmevio.reportschema.clipboard.ValueClipboardExt asValue() {
      schema.runtime.err.SchemaException.ensure(isValue());
      return (elmevio.reportschema.clipboard.ValueClipboardExt) value;
    }

    public virtual void match() {
      if (!isEmpty() && !isContent() && !isEntityPart() && !isValue()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isEmpty()) {
      } else if (isContent()) {
        asContent();
      } else if (isEntityPart()) {
        asEntityPart();
      } else if (isValue()) {
        asValue();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isEmpty()) {
        name = "empty";
      } else if (isContent()) {
        name = new java.lang.StringBuffer().append("content(").append((object) asContent()).append(")").ToString();
      } else if (isEntityPart()) {
        name = new java.lang.StringBuffer().append("entityPart(").append((object) asEntityPart()).append(")").ToString();
      } else if (isValue()) {
        name = new java.lang.StringBuffer().append("value(").append((object) asValue()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(RSClipboard obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RSClipboard && eq((RSClipboard) obj);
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
