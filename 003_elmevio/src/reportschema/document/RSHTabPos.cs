using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSHTabPos : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1584822394;

    private int hash;

    private readonly elmevio.reportschema.document.RSHPosType kind;

    private readonly elmevio.reportschema.@base.Length pos;

    private RSHTabPos(elmevio.reportschema.document.RSHPosType kind, elmevio.reportschema.@base.Length pos) {
      hash = 0;
      this.kind = kind;
      this.pos = pos;
    }

    public static elmevio.reportschema.document.RSHTabPos create(elmevio.reportschema.document.RSHPosType kind, elmevio.reportschema.@base.Length pos) {
      schema.runtime.err.SchemaException.ensure(kind != null);
      schema.runtime.err.SchemaException.ensure(pos != null);
      return new RSHTabPos(kind, pos);
    }

    public virtual elmevio.reportschema.document.RSHPosType getKind() {
      return kind;
    }

    public virtual elmevio.reportschema.@base.Length getPos() {
      return pos;
    }

    public virtual elmevio.reportschema.document.RSHTabPos setKind(elmevio.reportschema.document.RSHPosType kind) {
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new RSHTabPos(kind, pos);
    }

    public virtual elmevio.reportschema.document.RSHTabPos setPos(elmevio.reportschema.@base.Length pos) {
      schema.runtime.err.SchemaException.ensure(pos != null);
      return new RSHTabPos(kind, pos);
    }

    public override bool Equals(object obj) {
      return obj is RSHTabPos && eq((RSHTabPos) obj);
    }

    public virtual bool eq(RSHTabPos obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqKind(this, obj) && eqPos(this, obj);
    }

    private static bool eqKind(elmevio.reportschema.document.RSHTabPos o1, elmevio.reportschema.document.RSHTabPos o2) {
      elmevio.reportschema.document.RSHPosType kind1 = o1.getKind();
      elmevio.reportschema.document.RSHPosType kind2 = o2.getKind();
      if (kind1 == null) {
        return kind2 == null;
      }
      return kind2 != null && kind1.eq(kind2);
    }

    private static bool eqPos(elmevio.reportschema.document.RSHTabPos o1, elmevio.reportschema.document.RSHTabPos o2) {
      elmevio.reportschema.@base.Length pos1 = o1.getPos();
      elmevio.reportschema.@base.Length pos2 = o2.getPos();
      if (pos1 == null) {
        return pos2 == null;
      }
      return pos2 != null && pos1.eq(pos2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("kind=");
      buffer.append((object) getKind());
      buffer.append(", ");
      buffer.append("pos=");
      buffer.append((object) getPos());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= kind.GetHashCode() + -605906716;
        h ^= pos.GetHashCode() + 1227385604;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
