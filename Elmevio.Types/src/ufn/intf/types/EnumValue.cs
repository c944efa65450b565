/*
 * Holds an immutable pair of non-null strings, key and value. Instances come only from create,
 * setKey and setValue, and each of these rejects null through SchemaException.ensure before
 * calling the private constructor. The setters never change the receiver; they return a new pair.
 * Two pairs are equal when both strings match by content. The hash is computed on first use and
 * cached in a mutable field, with zero reserved to mean "not yet computed".
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EnumValue : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -2057952048;

    /// <summary>
    /// Zero means the hash has not been computed yet; GetHashCode never stores zero, so the cache
    /// is filled at most once per distinct computation.
    /// </summary>
    private int hash;

    private readonly string key;

    private readonly string value;

    /// <summary>
    /// The constructor does no checks; every public path to it has already rejected null.
    /// </summary>
    private EnumValue(string key, string value) {
      hash = 0;
      this.key = key;
      this.value = value;
    }

    public static elmevio.ufn.intf.types.EnumValue create(string key, string value) {
      schema.runtime.err.SchemaException.ensure(key != null);
      schema.runtime.err.SchemaException.ensure(value != null);
      return new EnumValue(key, value);
    }

    public virtual string getKey() {
      return key;
    }

    public virtual string getValue() {
      return value;
    }

    /// <summary>
    /// Builds a new pair with the given key and the current value, leaving this instance untouched.
    /// </summary>
    public virtual elmevio.ufn.intf.types.EnumValue setKey(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new EnumValue(key, value);
    }

    public virtual elmevio.ufn.intf.types.EnumValue setValue(string value) {
      schema.runtime.err.SchemaException.ensure(value != null);
      return new EnumValue(key, value);
    }

    public override bool Equals(object obj) {
      return obj is EnumValue && eq((EnumValue) obj);
    }

    public virtual bool eq(EnumValue obj) {
      if (obj == null) {
        return false;
      }
      // Reference identity short-circuits the field comparison.
      if ((object) this == (object) obj) {
        return true;
      }
      return eqKey(this, obj) && eqValue(this, obj);
    }

    private static bool eqKey(elmevio.ufn.intf.types.EnumValue o1, elmevio.ufn.intf.types.EnumValue o2) {
      string key1 = o1.getKey();
      string key2 = o2.getKey();
      if (key1 == null) {
        return key2 == null;
      }
      // The strings are compared by content, not by reference.
      return key2 != null && com.ms.vjsharp.lang.StringImpl.equals(key1, (object) key2);
    }

    private static bool eqValue(elmevio.ufn.intf.types.EnumValue o1, elmevio.ufn.intf.types.EnumValue o2) {
      string value1 = o1.getValue();
      string value2 = o2.getValue();
      if (value1 == null) {
        return value2 == null;
      }
      return value2 != null && com.ms.vjsharp.lang.StringImpl.equals(value1, (object) value2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("key=");
      buffer.append(getKey());
      buffer.append(", ");
      buffer.append("value=");
      buffer.append(getValue());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // The fields are readonly, so two threads that race here compute and store the same number.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(key) + 1227380495;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(value) + -1593319903;
        // If the XOR lands exactly on 0, TYPE_HASH is stored instead, so the zero "not computed"
        // marker is not recomputed on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
