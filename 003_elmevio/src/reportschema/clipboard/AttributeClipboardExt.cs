using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;

namespace elmevio.reportschema.clipboard {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class AttributeClipboardExt : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 425560391;

    private int hash;

    private readonly elmevio.reportschema.clipboard.EntityTail tail;

    private readonly elmevio.reportschema.clipboard.SelectedEntityField attribute;

    private AttributeClipboardExt(elmevio.reportschema.clipboard.EntityTail tail, elmevio.reportschema.clipboard.SelectedEntityField attribute) {
      hash = 0;
      this.tail = tail;
      this.attribute = attribute;
    }

    public static elmevio.reportschema.clipboard.AttributeClipboardExt create(elmevio.reportschema.clipboard.EntityTail tail, elmevio.reportschema.clipboard.SelectedEntityField attribute) {
      schema.runtime.err.SchemaException.ensure(tail != null);
      schema.runtime.err.SchemaException.ensure(attribute != null);
      return new AttributeClipboardExt(tail, attribute);
    }

    public virtual elmevio.reportschema.clipboard.EntityTail getTail() {
      return tail;
    }

    public virtual elmevio.reportschema.clipboard.SelectedEntityField getAttribute() {
      return attribute;
    }

    public virtual elmevio.reportschema.clipboard.AttributeClipboardExt setTail(elmevio.reportschema.clipboard.EntityTail tail) {
      schema.runtime.err.SchemaException.ensure(tail != null);
      return new AttributeClipboardExt(tail, attribute);
    }

    public virtual elmevio.reportschema.clipboard.AttributeClipboardExt setAttribute(elmevio.reportschema.clipboard.SelectedEntityField attribute) {
      schema.runtime.err.SchemaException.ensure(attribute != null);
      return new AttributeClipboardExt(tail, attribute);
    }

    public override bool Equals(object obj) {
      return obj is AttributeClipboardExt && eq((AttributeClipboardExt) obj);
    }

    public virtual bool eq(AttributeClipboardExt obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqTail(this, obj) && eqAttribute(this, obj);
    }

    private static bool eqTail(elmevio.reportschema.clipboard.AttributeClipboardExt o1, elmevio.reportschema.clipboard.AttributeClipboardExt o2) {
      elmevio.reportschema.clipboard.EntityTail tail1 = o1.getTail();
      elmevio.reportschema.clipboard.EntityTail tail2 = o2.getTail();
      if (tail1 == null) {
        return tail2 == null;
      }
      return tail2 != null && tail1.eq(tail2);
    }

    private static bool eqAttribute(elmevio.reportschema.clipboard.AttributeClipboardExt o1, elmevio.reportschema.clipboard.AttributeClipboardExt o2) {
      elmevio.reportschema.clipboard.SelectedEntityField attribute1 = o1.getAttribute();
      elmevio.reportschema.clipboard.SelectedEntityField attribute2 = o2.getAttribute();
      if (attribute1 == null) {
        return attribute2 == null;
      }
      return attribute2 != null && attribute1.eq(attribute2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("tail=");
      buffer.append((object) getTail());
      buffer.append(", ");
      buffer.append("attribute=");
      buffer.append((object) getAttribute());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= tail.GetHashCode() + -605646432;
        h ^= attribute.GetHashCode() + 776806220;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
