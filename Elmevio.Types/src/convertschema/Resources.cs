/*
 * Keeps Resource elements in an ObjectRecord indexed by each element's getKey() result. put and
 * remove return new Resources built around the record those calls return, and create hands out the
 * shared EMPTY instance built on ObjectRecord.ZERO. Equality is checked key by key: the sizes must
 * match, then every element of this record must be found under the same key in the other one and
 * compare equal through Resource.eq. The hash code is computed lazily and cached in the one
 * mutable field, hash.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.convertschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Resources : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.convertschema.Resources EMPTY = new Resources();

    private const int TYPE_HASH = 20897285;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    /// <summary>
    /// Zero means the hash is not computed yet. GetHashCode never stores zero, so once a value is
    /// computed it is kept.
    /// </summary>
    private int hash;

    private Resources(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    private Resources() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public static elmevio.convertschema.Resources create() {
      return EMPTY;
    }

    public virtual bool eq(Resources obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // If the sizes are equal and every key of this record is found in obj with an equal value,
      // obj cannot hold any extra keys.
      if (map.size() != obj.map.size()) {
        return false;
      }
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        elmevio.convertschema.Resource elem = Resources.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
        elmevio.convertschema.Resource other = obj.tryGet(getKey(elem));
        if (other == null || !Resources.eqElem(elem, other)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(elmevio.convertschema.Resource o1, elmevio.convertschema.Resource o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is Resources && eq((Resources) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.convertschema.Resource castElem(object obj) {
      return (elmevio.convertschema.Resource) obj;
    }

    public virtual elmevio.convertschema.Resource tryGet(string key) {
      return (elmevio.convertschema.Resource) map.get(key);
    }

    public virtual elmevio.convertschema.Resource[] getAll() {
      elmevio.convertschema.Resource[] arr = new elmevio.convertschema.Resource[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = Resources.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual int size() {
      return map.size();
    }

    public virtual elmevio.convertschema.Resources put(elmevio.convertschema.Resource elem) {
      // Both the element and its key must be non-null, because the key is what the record is
      // indexed by.
      schema.runtime.err.SchemaException.ensure(elem != null && getKey(elem) != null);
      return new Resources(map.put(getKey(elem), (object) elem));
    }

    private string getKey(elmevio.convertschema.Resource elem) {
      return elem.getKey();
    }

    public virtual elmevio.convertschema.Resources remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new Resources(map.removeKey(key));
    }

    public override string ToString() {
      elmevio.convertschema.Resource[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        buffer.append((object) all[i]);
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = 0;
        java.util.Iterator iter = map.iterator();
        while (iter.hasNext()) {
          object value = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value;
          // XOR makes the result independent of the order in which entries are iterated. String
          // values use the Java string hash from StringImpl rather than the .NET one.
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        }
        // An empty record, or entries whose hashes cancel out, gives an h of 0. That is replaced
        // by TYPE_HASH so the cache is not mistaken for uncomputed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
