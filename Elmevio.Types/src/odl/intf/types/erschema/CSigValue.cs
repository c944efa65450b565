/*
 * Pairs a string key with a DataType as a value object. create rejects null for either field, and
 * each set method returns a new CSigValue with one field swapped and the other copied. eq compares
 * the key with StringImpl.equals and the type with DataType.eq. GetHashCode mixes the same two
 * fields into an int that is cached in hash after the first call.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class CSigValue : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -486166397;

    private int hash;

    private readonly string key;

    private readonly elmevio.odl.intf.types.datatypes.DataType type;

    /// <summary>
    /// Only create and the two setters call this constructor. Each of them has checked the field it
    /// supplies for null and copies the other from an existing instance, so key and type stay
    /// non-null.
    /// </summary>
    private CSigValue(string key, elmevio.odl.intf.types.datatypes.DataType type) {
      hash = 0;
      this.key = key;
      this.type = type;
    }

    public static elmevio.odl.intf.types.erschema.CSigValue create(string key, elmevio.odl.intf.types.datatypes.DataType type) {
      schema.runtime.err.SchemaException.ensure(key != null);
      schema.runtime.err.SchemaException.ensure(type != null);
      return new CSigValue(key, type);
    }

    public virtual string getKey() {
      return key;
    }

    public virtual elmevio.odl.intf.types.datatypes.DataType getType() {
      return type;
    }

    public virtual elmevio.odl.intf.types.erschema.CSigValue setKey(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new CSigValue(key, type);
    }

    public virtual elmevio.odl.intf.types.erschema.CSigValue setType(elmevio.odl.intf.types.datatypes.DataType type) {
      schema.runtime.err.SchemaException.ensure(type != null);
      return new CSigValue(key, type);
    }

    public override bool Equals(object obj) {
      return obj is CSigValue && eq((CSigValue) obj);
    }

    public virtual bool eq(CSigValue obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The key is compared first, and the types are compared only when the keys match.
      return eqKey(this, obj) && eqType(this, obj);
    }

    private static bool eqKey(elmevio.odl.intf.types.erschema.CSigValue o1, elmevio.odl.intf.types.erschema.CSigValue o2) {
      string key1 = o1.getKey();
      string key2 = o2.getKey();
      if (key1 == null) {
        return key2 == null;
      }
      return key2 != null && com.ms.vjsharp.lang.StringImpl.equals(key1, (object) key2);
    }

    private static bool eqType(elmevio.odl.intf.types.erschema.CSigValue o1, elmevio.odl.intf.types.erschema.CSigValue o2) {
      elmevio.odl.intf.types.datatypes.DataType type1 = o1.getType();
      elmevio.odl.intf.types.datatypes.DataType type2 = o2.getType();
      if (type1 == null) {
        return type2 == null;
      }
      return type2 != null && type1.eq(type2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("key=");
      buffer.append(getKey());
      buffer.append(", ");
      buffer.append("type=");
      buffer.append((object) getType());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(key) + 1227380495;
        // key and type are used without null checks here. This relies on the non-null rule that
        // create and the setters keep.
        h ^= type.GetHashCode() + -605623158;
        // A stored 0 would read as not yet computed on the next call, so a computed 0 becomes
        // TYPE_HASH.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
