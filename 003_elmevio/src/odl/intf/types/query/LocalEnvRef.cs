using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class LocalEnvRef : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1616221295;

    private int hash;

    private readonly int stackIx;

    private readonly int itemIx;

    private LocalEnvRef(int stackIx, int itemIx) {
      hash = 0;
      this.stackIx = stackIx;
      this.itemIx = itemIx;
    }

    public static elmevio.odl.intf.types.query.LocalEnvRef create(int stackIx, int itemIx) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new LocalEnvRef(stackIx, itemIx);
    }

    public virtual int getStackIx() {
      return stackIx;
    }

    public virtual int getItemIx() {
      return itemIx;
    }

    public virtual elmevio.odl.intf.types.query.LocalEnvRef setStackIx(int stackIx) {
      schema.runtime.err.SchemaException.ensure(true);
      return new LocalEnvRef(stackIx, itemIx);
    }

    public virtual elmevio.odl.intf.types.query.LocalEnvRef setItemIx(int itemIx) {
      schema.runtime.err.SchemaException.ensure(true);
      return new LocalEnvRef(stackIx, itemIx);
    }

    public override bool Equals(object obj) {
      return obj is LocalEnvRef && eq((LocalEnvRef) obj);
    }

    public virtual bool eq(LocalEnvRef obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqStackIx(this, obj) && eqItemIx(this, obj);
    }

    private static bool eqStackIx(elmevio.odl.intf.types.query.LocalEnvRef o1, elmevio.odl.intf.types.query.LocalEnvRef o2) {
      return o1.getStackIx() == o2.getStackIx();
    }

    private static bool eqItemIx(elmevio.odl.intf.types.query.LocalEnvRef o1, elmevio.odl.intf.types.query.LocalEnvRef o2) {
      return o1.getItemIx() == o2.getItemIx();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("stackIx=");
      buffer.append(getStackIx());
      buffer.append(", ");
      buffer.append("itemIx=");
      buffer.append(getItemIx());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= stackIx + -6346105;
        h ^= itemIx + 1791841522;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
