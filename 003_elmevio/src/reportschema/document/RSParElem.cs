using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSParElem : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1607281231;

    private int hash;

    private readonly elmevio.reportschema.document.RSFont font;

    private readonly elmevio.reportschema.document.RSParElemKind kind;

    private RSParElem(elmevio.reportschema.document.RSFont font, elmevio.reportschema.document.RSParElemKind kind) {
      hash = 0;
      this.font = font;
      this.kind = kind;
    }

    public static elmevio.reportschema.document.RSParElem create(elmevio.reportschema.document.RSFont font, elmevio.reportschema.document.RSParElemKind kind) {
      schema.runtime.err.SchemaException.ensure(font != null);
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new RSParElem(font, kind);
    }

    public virtual elmevio.reportschema.document.RSFont getFont() {
      return font;
    }

    public virtual elmevio.reportschema.document.RSParElemKind getKind() {
      return kind;
    }

    public virtual elmevio.reportschema.document.RSParElem setFont(elmevio.reportschema.document.RSFont font) {
      schema.runtime.err.SchemaException.ensure(font != null);
      return new RSParElem(font, kind);
    }

    public virtual elmevio.reportschema.document.RSParElem setKind(elmevio.reportschema.document.RSParElemKind kind) {
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new RSParElem(font, kind);
    }

    public override bool Equals(object obj) {
      return obj is RSParElem && eq((RSParElem) obj);
    }

    public virtual bool eq(RSParElem obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqFont(this, obj) && eqKind(this, obj);
    }

    private static bool eqFont(elmevio.reportschema.document.RSParElem o1, elmevio.reportschema.document.RSParElem o2) {
      elmevio.reportschema.document.RSFont font1 = o1.getFont();
      elmevio.reportschema.document.RSFont font2 = o2.getFont();
      if (font1 == null) {
        return font2 == null;
      }
      return font2 != null && font1.eq(font2);
    }

    private static bool eqKind(elmevio.reportschema.document.RSParElem o1, elmevio.reportschema.document.RSParElem o2) {
      elmevio.reportschema.document.RSParElemKind kind1 = o1.getKind();
      elmevio.reportschema.document.RSParElemKind kind2 = o2.getKind();
      if (kind1 == null) {
        return kind2 == null;
      }
      return kind2 != null && kind1.eq(kind2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("font=");
      buffer.append((object) getFont());
      buffer.append(", ");
      buffer.append("kind=");
      buffer.append((object) getKind());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= font.GetHashCode() + -606049889;
        h ^= kind.GetHashCode() + -605906716;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
