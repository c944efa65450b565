using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;

namespace elmevio.reportschema.clipboard {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ValueClipboardExt : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 302041244;

    private int hash;

    private readonly elmevio.reportschema.clipboard.ValueTail tail;

    private ValueClipboardExt(elmevio.reportschema.clipboard.ValueTail tail) {
      hash = 0;
      this.tail = tail;
    }

    public static elmevio.reportschema.clipboard.ValueClipboardExt create(elmevio.reportschema.clipboard.ValueTail tail) {
      schema.runtime.err.SchemaException.ensure(tail != null);
      return new ValueClipboardExt(tail);
    }

    public virtual elmevio.reportschema.clipboard.ValueTail getTail() {
      return tail;
    }

    public virtual elmevio.reportschema.clipboard.ValueClipboardExt setTail(elmevio.reportschema.clipboard.ValueTail tail) {
      schema.runtime.err.SchemaException.ensure(tail != null);
      return new ValueClipboardExt(tail);
    }

    public override bool Equals(object obj) {
      return obj is ValueClipboardExt && eq((ValueClipboardExt) obj);
    }

    public virtual bool eq(ValueClipboardExt obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqTail(this, obj);
    }

    private static bool eqTail(elmevio.reportschema.clipboard.ValueClipboardExt o1, elmevio.reportschema.clipboard.ValueClipboardExt o2) {
      elmevio.reportschema.clipboard.ValueTail tail1 = o1.getTail();
      elmevio.reportschema.clipboard.ValueTail tail2 = o2.getTail();
      if (tail1 == null) {
        return tail2 == null;
      }
      return tail2 != null && tail1.eq(tail2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("tail=");
      buffer.append((object) getTail());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= tail.GetHashCode() + -605646432;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
