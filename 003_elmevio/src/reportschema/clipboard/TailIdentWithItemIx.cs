using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;

namespace elmevio.reportschema.clipboard {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class TailIdentWithItemIx : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -671387768;

    private int hash;

    private readonly string ident;

    private readonly int itemIx;

    private TailIdentWithItemIx(string ident, int itemIx) {
      hash = 0;
      this.ident = ident;
      this.itemIx = itemIx;
    }

    public static elmevio.reportschema.clipboard.TailIdentWithItemIx create(string ident, int itemIx) {
      schema.runtime.err.SchemaException.ensure(ident != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new TailIdentWithItemIx(ident, itemIx);
    }

    public virtual string getIdent() {
      return ident;
    }

    public virtual int getItemIx() {
      return itemIx;
    }

    public virtual elmevio.reportschema.clipboard.TailIdentWithItemIx setIdent(string ident) {
      schema.runtime.err.SchemaException.ensure(ident != null);
      return new TailIdentWithItemIx(ident, itemIx);
    }

    public virtual elmevio.reportschema.clipboard.TailIdentWithItemIx setItemIx(int itemIx) {
      schema.runtime.err.SchemaException.ensure(true);
      return new TailIdentWithItemIx(ident, itemIx);
    }

    public override bool Equals(object obj) {
      return obj is TailIdentWithItemIx && eq((TailIdentWithItemIx) obj);
    }

    public virtual bool eq(TailIdentWithItemIx obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqIdent(this, obj) && eqItemIx(this, obj);
    }

    private static bool eqIdent(elmevio.reportschema.clipboard.TailIdentWithItemIx o1, elmevio.reportschema.clipboard.TailIdentWithItemIx o2) {
      string ident1 = o1.getIdent();
      string ident2 = o2.getIdent();
      if (ident1 == null) {
        return ident2 == null;
      }
      return ident2 != null && com.ms.vjsharp.lang.StringImpl.equals(ident1, (object) ident2);
    }

    private static bool eqItemIx(elmevio.reportschema.clipboard.TailIdentWithItemIx o1, elmevio.reportschema.clipboard.TailIdentWithItemIx o2) {
      return o1.getItemIx() == o2.getItemIx();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("ident=");
      buffer.append(getIdent());
      buffer.append(", ");
      buffer.append("itemIx=");
      buffer.append(getItemIx());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(ident) + -1605243232;
        h ^= itemIx + 1791841522;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
