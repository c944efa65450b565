/*
 * Holds one record of four fields as a value object: a string key, an EntityRef and two flags.
 * create is the public way in and rejects a null key or entity with SchemaException. Each set
 * method returns a new CSigTable with one field replaced and the other three copied from this one.
 * eq compares the fields one at a time, using StringImpl.equals for the key and EntityRef.eq for
 * the entity. GetHashCode mixes the same four fields into an int that is cached after the first
 * call.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class CSigTable : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -488023328;

    /// <summary>
    /// Cached hash, where 0 stands for not yet computed.
    /// </summary>
    private int hash;

    private readonly string key;

    private readonly elmevio.odl.intf.types.erschema.EntityRef ent;

    private readonly bool singular;

    private readonly bool isGroupItem;

    /// <summary>
    /// This constructor is private, so create and the set methods are its only callers. Each of
    /// them keeps key and ent non-null: the first two by checking, the flag setters by copying the
    /// existing fields.
    /// </summary>
    private CSigTable(string key, elmevio.odl.intf.types.erschema.EntityRef ent, bool singular, bool isGroupItem) {
      hash = 0;
      this.key = key;
      this.ent = ent;
      this.singular = singular;
      this.isGroupItem = isGroupItem;
    }

    public static elmevio.odl.intf.types.erschema.CSigTable create(string key, elmevio.odl.intf.types.erschema.EntityRef ent, bool singular, bool isGroupItem) {
      schema.runtime.err.SchemaException.ensure(key != null);
      schema.runtime.err.SchemaException.ensure(ent != null);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new CSigTable(key, ent, singular, isGroupItem);
    }

    public virtual string getKey() {
      return key;
    }

    public virtual elmevio.odl.intf.types.erschema.EntityRef getEnt() {
      return ent;
    }

    public virtual bool getSingular() {
      return singular;
    }

    public virtual bool getIsGroupItem() {
      return isGroupItem;
    }

    public virtual elmevio.odl.intf.types.erschema.CSigTable setKey(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new CSigTable(key, ent, singular, isGroupItem);
    }

    public virtual elmevio.odl.intf.types.erschema.CSigTable setEnt(elmevio.odl.intf.types.erschema.EntityRef ent) {
      schema.runtime.err.SchemaException.ensure(ent != null);
      return new CSigTable(key, ent, singular, isGroupItem);
    }

    public virtual elmevio.odl.intf.types.erschema.CSigTable setSingular(bool singular) {
      schema.runtime.err.SchemaException.ensure(true);
      return new CSigTable(key, ent, singular, isGroupItem);
    }

    public virtual elmevio.odl.intf.types.erschema.CSigTable setIsGroupItem(bool isGroupItem) {
      schema.runtime.err.SchemaException.ensure(true);
      return new CSigTable(key, ent, singular, isGroupItem);
    }

    public override bool Equals(object obj) {
      return obj is CSigTable && eq((CSigTable) obj);
    }

    public virtual bool eq(CSigTable obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Stops at the first field that differs, checking in the order key, ent, singular,
      // isGroupItem.
      return eqKey(this, obj) && eqEnt(this, obj) && eqSingular(this, obj) && eqIsGroupItem(this, obj);
    }

    private static bool eqKey(elmevio.odl.intf.types.erschema.CSigTable o1, elmevio.odl.intf.types.erschema.CSigTable o2) {
      string key1 = o1.getKey();
      string key2 = o2.getKey();
      if (key1 == null) {
        return key2 == null;
      }
      // Null on both sides counts as equal and null on one side as unequal. Otherwise the keys are
      // compared by content.
      return key2 != null && com.ms.vjsharp.lang.StringImpl.equals(key1, (object) key2);
    }

    private static bool eqEnt(elmevio.odl.intf.types.erschema.CSigTable o1, elmevio.odl.intf.types.erschema.CSigTable o2) {
      elmevio.odl.intf.types.erschema.EntityRef ent1 = o1.getEnt();
      elmevio.odl.intf.types.erschema.EntityRef ent2 = o2.getEnt();
      if (ent1 == null) {
        return ent2 == null;
      }
      return ent2 != null && ent1.eq(ent2);
    }

    private static bool eqSingular(elmevio.odl.intf.types.erschema.CSigTable o1, elmevio.odl.intf.types.erschema.CSigTable o2) {
      return o1.getSingular() == o2.getSingular();
    }

    private static bool eqIsGroupItem(elmevio.odl.intf.types.erschema.CSigTable o1, elmevio.odl.intf.types.erschema.CSigTable o2) {
      return o1.getIsGroupItem() == o2.getIsGroupItem();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("key=");
      buffer.append(getKey());
      buffer.append(", ");
      buffer.append("ent=");
      buffer.append((object) getEnt());
      buffer.append(", ");
      buffer.append("singular=");
      // StringBuffer appends booleans as true or false, so the output reads like {key=k, ent=...,
      // singular=true, isGroupItem=false}.
      buffer.append(getSingular());
      buffer.append(", ");
      buffer.append("isGroupItem=");
      buffer.append(getIsGroupItem());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // key and ent are used here without null checks. This relies on the non-null rule that
        // create and the setters enforce.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(key) + 1227380495;
        h ^= ent.GetHashCode() + 1227375003;
        // The false and true values are bitwise complements (~993131160 is -993131161), so
        // flipping singular flips every bit of h. The next line does the same for isGroupItem with
        // its own pair of complements.
        h ^= !singular ? 993131160 : -993131161;
        h ^= !isGroupItem ? 808527655 : -808527656;
        // A computed 0 is stored as TYPE_HASH, so the zero check above never mistakes a real
        // result for an uncomputed one.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
