/*
 * Records an element name together with a multiused flag, as an immutable value. create and
 * setName reject a null name, and each setter returns a new instance with one field changed.
 * Equality compares names through StringImpl.equals and the flags directly. The hash folds both
 * into TYPE_HASH once and keeps it. ElemPresenceMap stores these records keyed by their name.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl_xml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ElemPresence : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 490463690;

    /// <summary>
    /// Cached hash, where 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly string name;

    private readonly bool multiused;

    /// <summary>
    /// Performs no checks. create and setName have already rejected a null name.
    /// </summary>
    private ElemPresence(string name, bool multiused) {
      hash = 0;
      this.name = name;
      this.multiused = multiused;
    }

    public static elmevio.odl_xml.types.ElemPresence create(string name, bool multiused) {
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new ElemPresence(name, multiused);
    }

    public virtual string getName() {
      return name;
    }

    public virtual bool getMultiused() {
      return multiused;
    }

    public virtual elmevio.odl_xml.types.ElemPresence setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new ElemPresence(name, multiused);
    }

    public virtual elmevio.odl_xml.types.ElemPresence setMultiused(bool multiused) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ElemPresence(name, multiused);
    }

    public override bool Equals(object obj) {
      return obj is ElemPresence && eq((ElemPresence) obj);
    }

    public virtual bool eq(ElemPresence obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqName(this, obj) && eqMultiused(this, obj);
    }

    private static bool eqName(elmevio.odl_xml.types.ElemPresence o1, elmevio.odl_xml.types.ElemPresence o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    private static bool eqMultiused(elmevio.odl_xml.types.ElemPresence o1, elmevio.odl_xml.types.ElemPresence o2) {
      // A plain bool compare, which needs no null handling.
      return o1.getMultiused() == o2.getMultiused();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append(", ");
      buffer.append("multiused=");
      // The flag is printed through StringBuffer.append(bool), giving for example {name=item,
      // multiused=true}.
      buffer.append(getMultiused());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // name is hashed without a null check, relying on create and setName.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        // The flag contributes one of two fixed constants, so records that differ only in
        // multiused get different contributions.
        h ^= !multiused ? 442240729 : -442240730;
        // A zero result becomes TYPE_HASH to keep the cache meaningful.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
