using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSTableCol : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 540094515;

    private int hash;

    private readonly elmevio.reportschema.@base.Length width;

    private RSTableCol(elmevio.reportschema.@base.Length width) {
      hash = 0;
      this.width = width;
    }

    public static elmevio.reportschema.document.RSTableCol create(elmevio.reportschema.@base.Length widthOrNull) {
      return new RSTableCol(widthOrNull);
    }

    public virtual elmevio.reportschema.@base.Length tryGetWidth() {
      return width;
    }

    public virtual elmevio.reportschema.document.RSTableCol setWidth(elmevio.reportschema.@base.Length widthOrNull) {
      return new RSTableCol(widthOrNull);
    }

    public override bool Equals(object obj) {
      return obj is RSTableCol && eq((RSTableCol) obj);
    }

    public virtual bool eq(RSTableCol obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqWidth(this, obj);
    }

    private static bool eqWidth(elmevio.reportschema.document.RSTableCol o1, elmevio.reportschema.document.RSTableCol o2) {
      elmevio.reportschema.@base.Length width1 = o1.tryGetWidth();
      elmevio.reportschema.@base.Length width2 = o2.tryGetWidth();
      if (width1 == null) {
        return width2 == null;
      }
      return width2 != null && width1.eq(width2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("width=");
      buffer.append((object) tryGetWidth());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= width != null ? width.GetHashCode() + -1592165770 : -1592165770;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
