/*
 * Keeps name dictionary entries in an immutable record, keyed by the value each entry returns from
 * getOldName. EMPTY is the shared empty instance, and create always returns it. put and remove
 * wrap the record returned by the underlying ObjectRecord call in a new NamesDict, so the receiver
 * keeps its entries. Equality requires both dictionaries to hold the same number of entries and
 * each entry to have an equal counterpart under the same key.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.manip.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class NamesDict : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Built on ObjectRecord.ZERO; create hands out this single instance instead of allocating a
    /// new one.
    /// </summary>
    public static readonly elmevio.manip.intf.types.NamesDict EMPTY = new NamesDict();

    private const int TYPE_HASH = -1040084226;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    /// <summary>
    /// Lazy hash cache; zero means the hash is not yet computed.
    /// </summary>
    private int hash;

    private NamesDict(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    private NamesDict() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public static elmevio.manip.intf.types.NamesDict create() {
      return EMPTY;
    }

    public virtual bool eq(NamesDict obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Differing sizes end the comparison early. With equal sizes, finding an equal entry in obj
      // for every key of this dictionary is enough.
      if (map.size() != obj.map.size()) {
        return false;
      }
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        elmevio.reportschema.document.NameDictEntry elem = NamesDict.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
        // Looks the entry up in obj by its old name; a null result counts as a mismatch on the
        // next line.
        elmevio.reportschema.document.NameDictEntry other = obj.tryGet(getKey(elem));
        if (other == null || !NamesDict.eqElem(elem, other)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(elmevio.reportschema.document.NameDictEntry o1, elmevio.reportschema.document.NameDictEntry o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is NamesDict && eq((NamesDict) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.reportschema.document.NameDictEntry castElem(object obj) {
      return (elmevio.reportschema.document.NameDictEntry) obj;
    }

    public virtual elmevio.reportschema.document.NameDictEntry tryGet(string key) {
      return (elmevio.reportschema.document.NameDictEntry) map.get(key);
    }

    /// <summary>
    /// Fills an array sized by map.size() with the entries in the record's iteration order.
    /// </summary>
    public virtual elmevio.reportschema.document.NameDictEntry[] getAll() {
      elmevio.reportschema.document.NameDictEntry[] arr = new elmevio.reportschema.document.NameDictEntry[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = NamesDict.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual int size() {
      return map.size();
    }

    /// <summary>
    /// Rejects a null entry, or one whose old name is null, because the old name becomes the key
    /// passed to map.put.
    /// </summary>
    public virtual elmevio.manip.intf.types.NamesDict put(elmevio.reportschema.document.NameDictEntry elem) {
      schema.runtime.err.SchemaException.ensure(elem != null && getKey(elem) != null);
      return new NamesDict(map.put(getKey(elem), (object) elem));
    }

    private string getKey(elmevio.reportschema.document.NameDictEntry elem) {
      return elem.getOldName();
    }

    /// <summary>
    /// Refuses a null key and builds a new dictionary from the record that map.removeKey returns.
    /// </summary>
    public virtual elmevio.manip.intf.types.NamesDict remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new NamesDict(map.removeKey(key));
    }

    public override string ToString() {
      elmevio.reportschema.document.NameDictEntry[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        buffer.append((object) all[i]);
        // The separator goes only between items, so three entries print as "[a, b, c]" and none as
        // "[]".
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs together the hashes of every stored value, so the iteration order does not change the
    /// result; strings use the hash from StringImpl. An empty dictionary gives 0, which is then
    /// replaced by TYPE_HASH.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = 0;
        java.util.Iterator iter = map.iterator();
        while (iter.hasNext()) {
          object value = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value;
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
