using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;

namespace elmevio.reportschema.clipboard {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EntityClipboardExt : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 232750158;

    private int hash;

    private readonly elmevio.reportschema.clipboard.EntityTail tail;

    private readonly elmevio.reportschema.clipboard.SelectedEntityFieldArray fileds;

    private EntityClipboardExt(elmevio.reportschema.clipboard.EntityTail tail, elmevio.reportschema.clipboard.SelectedEntityFieldArray fileds) {
      hash = 0;
      this.tail = tail;
      this.fileds = fileds;
    }

    public static elmevio.reportschema.clipboard.EntityClipboardExt create(elmevio.reportschema.clipboard.EntityTail tail, elmevio.reportschema.clipboard.SelectedEntityFieldArray filedsOrNull) {
      schema.runtime.err.SchemaException.ensure(tail != null);
      return new EntityClipboardExt(tail, filedsOrNull);
    }

    public virtual elmevio.reportschema.clipboard.EntityTail getTail() {
      return tail;
    }

    public virtual elmevio.reportschema.clipboard.SelectedEntityFieldArray tryGetFileds() {
      return fileds;
    }

    public virtual elmevio.reportschema.clipboard.EntityClipboardExt setTail(elmevio.reportschema.clipboard.EntityTail tail) {
      schema.runtime.err.SchemaException.ensure(tail != null);
      return new EntityClipboardExt(tail, fileds);
    }

    public virtual elmevio.reportschema.clipboard.EntityClipboardExt setFileds(elmevio.reportschema.clipboard.SelectedEntityFieldArray filedsOrNull) {
      return new EntityClipboardExt(tail, filedsOrNull);
    }

    public override bool Equals(object obj) {
      return obj is EntityClipboardExt && eq((EntityClipboardExt) obj);
    }

    public virtual bool eq(EntityClipboardExt obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqTail(this, obj) && eqFileds(this, obj);
    }

    private static bool eqTail(elmevio.reportschema.clipboard.EntityClipboardExt o1, elmevio.reportschema.clipboard.EntityClipboardExt o2) {
      elmevio.reportschema.clipboard.EntityTail tail1 = o1.getTail();
      elmevio.reportschema.clipboard.EntityTail tail2 = o2.getTail();
      if (tail1 == null) {
        return tail2 == null;
      }
      return tail2 != null && tail1.eq(tail2);
    }

    private static bool eqFileds(elmevio.reportschema.clipboard.EntityClipboardExt o1, elmevio.reportschema.clipboard.EntityClipboardExt o2) {
      elmevio.reportschema.clipboard.SelectedEntityFieldArray fileds1 = o1.tryGetFileds();
      elmevio.reportschema.clipboard.SelectedEntityFieldArray fileds2 = o2.tryGetFileds();
      if (fileds1 == null) {
        return fileds2 == null;
      }
      return fileds2 != null && fileds1.eq(fileds2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("tail=");
      buffer.append((object) getTail());
      buffer.append(", ");
      buffer.append("fileds=");
      buffer.append((object) tryGetFileds());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= tail.GetHashCode() + -605646432;
        h ^= fileds != null ? fileds.GetHashCode() + 1695997019 : 1695997019;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
