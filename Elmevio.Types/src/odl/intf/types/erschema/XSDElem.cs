/*
 * Holds an immutable entry that ties a string key to an XSDDef and an ElemQty; create and each
 * setter reject a null argument through SchemaException.ensure. Setters return a new instance with
 * one field replaced, and the receiver keeps its values and cached hash. Equality compares key,
 * def and quantity through their eq methods, and GetHashCode caches a hash mixed from the same
 * three fields.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XSDElem : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed for GetHashCode and the value stored when the mix comes out as zero.
    /// </summary>
    private const int TYPE_HASH = -1062873128;

    /// <summary>
    /// Cached hash, where zero means not yet computed.
    /// </summary>
    private int hash;

    private readonly string key;

    private readonly elmevio.odl.intf.types.erschema.XSDDef def;

    private readonly elmevio.odl.intf.types.erschema.ElemQty quantity;

    /// <summary>
    /// Called only from create and the setters after their null checks, so GetHashCode can call
    /// into every field without guarding.
    /// </summary>
    private XSDElem(string key, elmevio.odl.intf.types.erschema.XSDDef def, elmevio.odl.intf.types.erschema.ElemQty quantity) {
      hash = 0;
      this.key = key;
      this.def = def;
      this.quantity = quantity;
    }

    /// <summary>
    /// Requires all three arguments to be non-null. Otherwise SchemaException.ensure fails before
    /// any object is built.
    /// </summary>
    public static elmevio.odl.intf.types.erschema.XSDElem create(string key, elmevio.odl.intf.types.erschema.XSDDef def, elmevio.odl.intf.types.erschema.ElemQty quantity) {
      schema.runtime.err.SchemaException.ensure(key != null);
      schema.runtime.err.SchemaException.ensure(def != null);
      schema.runtime.err.SchemaException.ensure(quantity != null);
      return new XSDElem(key, def, quantity);
    }

    public virtual string getKey() {
      return key;
    }

    public virtual elmevio.odl.intf.types.erschema.XSDDef getDef() {
      return def;
    }

    public virtual elmevio.odl.intf.types.erschema.ElemQty getQuantity() {
      return quantity;
    }

    /// <summary>
    /// Returns a new entry with only the key replaced. Because XSDElemMap stores entries under
    /// their own key, changing the key changes where a later put places the entry.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.XSDElem setKey(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new XSDElem(key, def, quantity);
    }

    public virtual elmevio.odl.intf.types.erschema.XSDElem setDef(elmevio.odl.intf.types.erschema.XSDDef def) {
      schema.runtime.err.SchemaException.ensure(def != null);
      return new XSDElem(key, def, quantity);
    }

    public virtual elmevio.odl.intf.types.erschema.XSDElem setQuantity(elmevio.odl.intf.types.erschema.ElemQty quantity) {
      schema.runtime.err.SchemaException.ensure(quantity != null);
      return new XSDElem(key, def, quantity);
    }

    public override bool Equals(object obj) {
      return obj is XSDElem && eq((XSDElem) obj);
    }

    /// <summary>
    /// Returns true for the same reference and false for null. Otherwise the key is compared first,
    /// then def and quantity, stopping at the first difference.
    /// </summary>
    public virtual bool eq(XSDElem obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqKey(this, obj) && eqDef(this, obj) && eqQuantity(this, obj);
    }

    private static bool eqKey(elmevio.odl.intf.types.erschema.XSDElem o1, elmevio.odl.intf.types.erschema.XSDElem o2) {
      string key1 = o1.getKey();
      string key2 = o2.getKey();
      if (key1 == null) {
        return key2 == null;
      }
      return key2 != null && com.ms.vjsharp.lang.StringImpl.equals(key1, (object) key2);
    }

    /// <summary>
    /// Two null defs count as equal and one null as unequal. Two non-null defs are compared by
    /// XSDDef.eq.
    /// </summary>
    private static bool eqDef(elmevio.odl.intf.types.erschema.XSDElem o1, elmevio.odl.intf.types.erschema.XSDElem o2) {
      elmevio.odl.intf.types.erschema.XSDDef def1 = o1.getDef();
      elmevio.odl.intf.types.erschema.XSDDef def2 = o2.getDef();
      if (def1 == null) {
        return def2 == null;
      }
      return def2 != null && def1.eq(def2);
    }

    /// <summary>
    /// Follows the same null rule as eqDef, with ElemQty.eq deciding between two non-null
    /// quantities.
    /// </summary>
    private static bool eqQuantity(elmevio.odl.intf.types.erschema.XSDElem o1, elmevio.odl.intf.types.erschema.XSDElem o2) {
      elmevio.odl.intf.types.erschema.ElemQty quantity1 = o1.getQuantity();
      elmevio.odl.intf.types.erschema.ElemQty quantity2 = o2.getQuantity();
      if (quantity1 == null) {
        return quantity2 == null;
      }
      return quantity2 != null && quantity1.eq(quantity2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("key=");
      buffer.append(getKey());
      buffer.append(", ");
      buffer.append("def=");
      buffer.append((object) getDef());
      buffer.append(", ");
      buffer.append("quantity=");
      buffer.append((object) getQuantity());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Offsets each field hash by a fixed constant and XORs it into TYPE_HASH. A zero result is
    /// swapped for TYPE_HASH so the cache check on hash == 0 does not rerun the mix on every call.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(key) + 1227380495;
        h ^= def.GetHashCode() + 1227373749;
        h ^= quantity.GetHashCode() + 1510578651;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
