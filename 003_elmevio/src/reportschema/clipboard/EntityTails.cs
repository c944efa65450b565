using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;

namespace elmevio.reportschema.clipboard {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EntityTails : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.reportschema.clipboard.EntityTails EMPTY = new EntityTails();

    private const int TYPE_HASH = -1356128288;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    private int hash;

    private EntityTails(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    public EntityTails() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public virtual bool eq(EntityTails obj) {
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
        elmevio.reportschema.clipboard.EntityTails.Entry other = obj.tryGetEntry(entry.key);
        if (other == null || !EntityTails.eqElem(EntityTails.castElem(entry.value), other.value)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(elmevio.reportschema.clipboard.EntityTail o1, elmevio.reportschema.clipboard.EntityTail o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is EntityTails && eq((EntityTails) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.reportschema.clipboard.EntityTail castElem(object obj) {
      return (elmevio.reportschema.clipboard.EntityTail) obj;
    }

    public virtual elmevio.reportschema.clipboard.EntityTail tryGet(string key) {
      return (elmevio.reportschema.clipboard.EntityTail) map.get(key);
    }

    public virtual elmevio.reportschema.clipboard.EntityTails.Entry tryGetEntry(string key) {
      return hasKey(key) ? new EntityTails.Entry(key, EntityTails.castElem(map.get(key))) : null;
    }

    public virtual elmevio.reportschema.clipboard.EntityTails.Entry[] getAll() {
      elmevio.reportschema.clipboard.EntityTails.Entry[] arr = new elmevio.reportschema.clipboard.EntityTails.Entry[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        arr[i++] = new EntityTails.Entry(entry.key, EntityTails.castElem(entry.value));
      }
      return arr;
    }

    public virtual elmevio.reportschema.clipboard.EntityTail[] getAllValues() {
      elmevio.reportschema.clipboard.EntityTail[] arr = new elmevio.reportschema.clipboard.EntityTail[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = EntityTails.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual elmevio.reportschema.clipboard.EntityTails put(string key, elmevio.reportschema.clipboard.EntityTail elem) {
      schema.runtime.err.SchemaException.ensure(elem != null && key != null);
      return new EntityTails(map.put(key, (object) elem));
    }

    public virtual elmevio.reportschema.clipboard.EntityTails remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new EntityTails(map.removeKey(key));
    }

    public virtual int size() {
      return map.size();
    }

    public override string ToString() {
      elmevio.reportschema.clipboard.EntityTails.Entry[] all = getAll();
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

      public readonly elmevio.reportschema.clipboard.EntityTail value;

      public Entry(string key, elmevio.reportschema.clipboard.EntityTail value) {
        this.key = key;
        this.value = value;
      }
    }
  }
}
