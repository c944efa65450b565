/*
 * Pairs a string key with one UFFunName; this is the entry type UFFunDict stores under that key.
 * create and both setters reject null parts and return new instances. eq compares the key by
 * string content and the value through UFFunName.eq. GetHashCode mixes both parts into a seed once
 * and caches the result.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFFunDictElem : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed for the hash, and its replacement when the mix is zero.
    /// </summary>
    private const int TYPE_HASH = 1464290227;

    /// <summary>
    /// Zero means not yet computed.
    /// </summary>
    private int hash;

    private readonly string key;

    private readonly elmevio.ufn.intf.types.UFFunName val;

    private UFFunDictElem(string key, elmevio.ufn.intf.types.UFFunName val) {
      hash = 0;
      this.key = key;
      this.val = val;
    }

    public static elmevio.ufn.intf.types.UFFunDictElem create(string key, elmevio.ufn.intf.types.UFFunName val) {
      schema.runtime.err.SchemaException.ensure(key != null);
      schema.runtime.err.SchemaException.ensure(val != null);
      return new UFFunDictElem(key, val);
    }

    public virtual string getKey() {
      return key;
    }

    public virtual elmevio.ufn.intf.types.UFFunName getVal() {
      return val;
    }

    /// <summary>
    /// Returns a new element, so a dictionary that already holds this one keeps it under the old
    /// key until the new element is put.
    /// </summary>
    public virtual elmevio.ufn.intf.types.UFFunDictElem setKey(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new UFFunDictElem(key, val);
    }

    public virtual elmevio.ufn.intf.types.UFFunDictElem setVal(elmevio.ufn.intf.types.UFFunName val) {
      schema.runtime.err.SchemaException.ensure(val != null);
      return new UFFunDictElem(key, val);
    }

    public override bool Equals(object obj) {
      return obj is UFFunDictElem && eq((UFFunDictElem) obj);
    }

    public virtual bool eq(UFFunDictElem obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqKey(this, obj) && eqVal(this, obj);
    }

    private static bool eqKey(elmevio.ufn.intf.types.UFFunDictElem o1, elmevio.ufn.intf.types.UFFunDictElem o2) {
      string key1 = o1.getKey();
      string key2 = o2.getKey();
      if (key1 == null) {
        return key2 == null;
      }
      // Compares string content through StringImpl.equals, so equal keys built separately still
      // match.
      return key2 != null && com.ms.vjsharp.lang.StringImpl.equals(key1, (object) key2);
    }

    private static bool eqVal(elmevio.ufn.intf.types.UFFunDictElem o1, elmevio.ufn.intf.types.UFFunDictElem o2) {
      elmevio.ufn.intf.types.UFFunName val1 = o1.getVal();
      elmevio.ufn.intf.types.UFFunName val2 = o2.getVal();
      if (val1 == null) {
        return val2 == null;
      }
      // Delegates to UFFunName.eq, which compares both the function reference and the name.
      return val2 != null && val1.eq(val2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("key=");
      buffer.append(getKey());
      buffer.append(", ");
      buffer.append("val=");
      buffer.append((object) getVal());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // The key hash comes from StringImpl.hashCode, matching the content-based key comparison.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(key) + 1227380495;
        h ^= val.GetHashCode() + 1227390929;
        // Zero is replaced by the seed so a computed hash is never mistaken for the uncomputed
        // marker.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
