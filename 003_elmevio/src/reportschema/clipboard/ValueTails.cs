using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;

namespace elmevio.reportschema.clipboard {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ValueTails : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.reportschema.clipboard.ValueTails EMPTY = new ValueTails();

    private const int TYPE_HASH = -268898478;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    private int hash;

    private ValueTails(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    public ValueTails() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public virtual bool eq(ValueTails obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      if (map.size() != obj.map.size()) {
        return false;
      }
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        elmevio.reportschema.clipboard.ValueTails.Entry other = obj.tryGetEntry(entry.key);
        if (other == null || !ValueTails.eqElem(ValueTails.castElem(entry.value), other.value)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(elmevio.reportschema.clipboard.ValueTail o1, elmevio.reportschema.clipboard.ValueTail o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is ValueTails && eq((ValueTails) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.reportschema.clipboard.ValueTail castElem(object obj) {
      return (elmevio.reportschema.clipboard.ValueTail) obj;
    }

    public virtual elmevio.reportschema.clipboard.ValueTail tryGet(string key) {
      return (elmevio.reportschema.clipboard.ValueTail) map.get(key);
    }

    public virtual elmevio.reportschema.clipboard.ValueTails.Entry tryGetEntry(string key) {
      return hasKey(key) ? new ValueTails.Entry(key, ValueTails.castElem(map.get(key))) : null;
    }

    public virtual elmevio.reportschema.clipboard.ValueTails.Entry[] getAll() {
      elmevio.reportschema.clipboard.ValueTails.Entry[] arr = new elmevio.reportschema.clipboard.ValueTails.Entry[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        arr[i++] = new ValueTails.Entry(entry.key, ValueTails.castElem(entry.value));
      }
      return arr;
    }

    public virtual elmevio.reportschema.clipboard.ValueTail[] getAllValues() {
      elmevio.reportschema.clipboard.ValueTail[] arr = new elmevio.reportschema.clipboard.ValueTail[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = ValueTails.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual elmevio.reportschema.clipboard.ValueTails put(string key, elmevio.reportschema.clipboard.ValueTail elem) {
      schema.runtime.err.SchemaException.ensure(elem != null && key != null);
      return new ValueTails(map.put(key, (object) elem));
    }

    public virtual elmevio.reportschema.clipboard.ValueTails remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new ValueTails(map.removeKey(key));
    }

    public virtual int size() {
      return map.size();
    }

    public override string ToString() {
      elmevio.reportschema.clipboard.ValueTails.Entry[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        buffer.append(new java.lang.StringBuffer().append(all[i].key).append(" = ").append((object) all[i].value).ToString());
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = 1;
        java.util.Iterator iter = map.iterator();
        while (iter.hasNext()) {
          schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
          int keyHash = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
          object value = entry.value;
          int valueHash = value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
          h ^= valueHash | ~keyHash;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public sealed class Entry {
      public readonly string key;

      public readonly elmevio.reportschema.clipboard.ValueTail value;

      public Entry(string key, elmevio.reportschema.clipboard.ValueTail value) {
        this.key = key;
        this.value = value;
      }
    }
  }
}
