/*
 * Holds an immutable entity made of a name and an Entrys value; Entities keys each Entity by this
 * name. create and the two setters check their argument with ensure and return a new instance, so
 * this object is never modified. eq compares the names with Java string equality and delegates the
 * Entrys comparison to Entrys.eq. The hash combines the name hash, the Entrys hash and TYPE_HASH,
 * and is cached on first use.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.ui.appLogic.dialog.types;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ui.appLogic.mgrs.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Entity : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 2080559107;

    private int hash;

    private readonly string name;

    private readonly Entrys entrys;

    private Entity(string name, Entrys entrys) {
      hash = 0;
      this.name = name;
      this.entrys = entrys;
    }

    public static elmevio.ui.appLogic.mgrs.types.Entity create(string name, Entrys entrys) {
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(entrys != null);
      return new Entity(name, entrys);
    }

    public virtual string getName() {
      return name;
    }

    public virtual Entrys getEntrys() {
      return entrys;
    }

    /// <summary>
    /// Returns a renamed copy. An Entities set still holds the original under its old key, so
    /// replacing it there needs both put and remove.
    /// </summary>
    public virtual elmevio.ui.appLogic.mgrs.types.Entity setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new Entity(name, entrys);
    }

    public virtual elmevio.ui.appLogic.mgrs.types.Entity setEntrys(Entrys entrys) {
      schema.runtime.err.SchemaException.ensure(entrys != null);
      return new Entity(name, entrys);
    }

    public override bool Equals(object obj) {
      return obj is Entity && eq((Entity) obj);
    }

    public virtual bool eq(Entity obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqName(this, obj) && eqEntrys(this, obj);
    }

    private static bool eqName(elmevio.ui.appLogic.mgrs.types.Entity o1, elmevio.ui.appLogic.mgrs.types.Entity o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    private static bool eqEntrys(elmevio.ui.appLogic.mgrs.types.Entity o1, elmevio.ui.appLogic.mgrs.types.Entity o2) {
      Entrys entrys1 = o1.getEntrys();
      Entrys entrys2 = o2.getEntrys();
      if (entrys1 == null) {
        return entrys2 == null;
      }
      // The Entrys comparison goes through its own eq, so how deep the check goes depends on what
      // Entrys.eq compares.
      return entrys2 != null && entrys1.eq(entrys2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append(", ");
      buffer.append("entrys=");
      buffer.append((object) getEntrys());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        // entrys is dereferenced directly here. It is non-null on every construction path because
        // create and setEntrys both check it.
        h ^= entrys.GetHashCode() + 1672236945;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
