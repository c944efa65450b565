/*
 * Holds an immutable map from string keys to EntitySQLMapping values, stored in an ObjectRecord,
 * and connects it to the schema runtime in both directions. Lookups, getAll and getAllValues read
 * the record, while put and remove return new instances instead of changing this one. For output,
 * schemaArrayTrav presents the map as an array of key/value entries, walked through ElemTraverser,
 * EntryTraverser and KeyTraverser. For input, Constr starts from EMPTY and adds one entry at a
 * time through ElemConstr and EntryConstr. Its dispose returns the map only after done has been
 * called.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.datatypes;

namespace elmevio.fileformat.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EntitiesSQLMapping : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "EntitiesSQLMapping";

    static EntitiesSQLMapping() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Shared empty instance over ObjectRecord.ZERO. Constr starts from it, so every built map
    /// begins with no entries.
    /// </summary>
    public static readonly elmevio.fileformat.types.erschema.EntitiesSQLMapping EMPTY = new EntitiesSQLMapping();

    private const int TYPE_HASH = 1458230753;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    /// <summary>
    /// Cached hash code, where 0 means not yet computed. This is why GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private EntitiesSQLMapping(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    public EntitiesSQLMapping() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    /// <summary>
    /// Two maps are equal when their sizes match and every key of this map is found in obj with an
    /// equal value. With equal sizes this also rules out extra keys in obj. Values are compared
    /// with their own eq, not by reference.
    /// </summary>
    public virtual bool eq(EntitiesSQLMapping obj) {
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
        elmevio.fileformat.types.erschema.EntitiesSQLMapping.Entry other = obj.tryGetEntry(entry.key);
        if (other == null || !EntitiesSQLMapping.eqElem(EntitiesSQLMapping.castElem(entry.value), other.value)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(elmevio.fileformat.types.erschema.EntitySQLMapping o1, elmevio.fileformat.types.erschema.EntitySQLMapping o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is EntitiesSQLMapping && eq((EntitiesSQLMapping) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.fileformat.types.erschema.EntitySQLMapping castElem(object obj) {
      return (elmevio.fileformat.types.erschema.EntitySQLMapping) obj;
    }

    public virtual elmevio.fileformat.types.erschema.EntitySQLMapping tryGet(string key) {
      return (elmevio.fileformat.types.erschema.EntitySQLMapping) map.get(key);
    }

    public virtual elmevio.fileformat.types.erschema.EntitiesSQLMapping.Entry tryGetEntry(string key) {
      // Checks hasKey first, so a missing key gives null rather than an Entry holding a null
      // value.
      return hasKey(key) ? new EntitiesSQLMapping.Entry(key, EntitiesSQLMapping.castElem(map.get(key))) : null;
    }

    /// <summary>
    /// The array is sized from map.size() and filled in the record's iteration order. ToString and
    /// ElemTraverser both use this order.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.EntitiesSQLMapping.Entry[] getAll() {
      elmevio.fileformat.types.erschema.EntitiesSQLMapping.Entry[] arr = new elmevio.fileformat.types.erschema.EntitiesSQLMapping.Entry[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        arr[i++] = new EntitiesSQLMapping.Entry(entry.key, EntitiesSQLMapping.castElem(entry.value));
      }
      return arr;
    }

    public virtual elmevio.fileformat.types.erschema.EntitySQLMapping[] getAllValues() {
      elmevio.fileformat.types.erschema.EntitySQLMapping[] arr = new elmevio.fileformat.types.erschema.EntitySQLMapping[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = EntitiesSQLMapping.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    /// <summary>
    /// Null keys and null elements are rejected with a SchemaException. The result wraps the record
    /// that map.put returns, so callers must keep the returned instance.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.EntitiesSQLMapping put(string key, elmevio.fileformat.types.erschema.EntitySQLMapping elem) {
      schema.runtime.err.SchemaException.ensure(elem != null && key != null);
      return new EntitiesSQLMapping(map.put(key, (object) elem));
    }

    public virtual elmevio.fileformat.types.erschema.EntitiesSQLMapping remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new EntitiesSQLMapping(map.removeKey(key));
    }

    public virtual int size() {
      return map.size();
    }

    public override string ToString() {
      elmevio.fileformat.types.erschema.EntitiesSQLMapping.Entry[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        // Each entry prints as key = value, using the value's own ToString.
        buffer.append(new java.lang.StringBuffer().append(all[i].key).append(" = ").append((object) all[i].value).ToString());
        // A separator follows every entry except the last. With two entries the output is [a = x,
        // b = y].
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    /// <summary>
    /// XOR makes the result independent of iteration order. For an empty map h stays 1, so the hash
    /// is 1. TYPE_HASH is used only when the XOR cancels to exactly 0.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = 1;
        java.util.Iterator iter = map.iterator();
        while (iter.hasNext()) {
          schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
          int keyHash = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
          object value = entry.value;
          // String values are hashed through StringImpl.hashCode, the same way as the keys. Other
          // values use their own GetHashCode.
          int valueHash = value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
          h ^= valueHash | ~keyHash;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Marks this value as an array; schemaArrayTrav supplies its elements.
    /// </summary>
    public override bool schemaIsArray() {
      return true;
    }

    public override schema.runtime.accessors.traversers.ArrayTraverser schemaArrayTrav() {
      return new EntitiesSQLMapping.ElemTraverser(this);
    }

    public static EntitiesSQLMapping.Constr constructor() {
      return new EntitiesSQLMapping.Constr();
    }

    /// <summary>
    /// Builds a map while the schema runtime reads one in. constructed grows by one put per
    /// finished entry. isDone is set only by ElemConstr.done, and dispose throws until then.
    /// </summary>
    public class Constr {
      private elmevio.fileformat.types.erschema.EntitiesSQLMapping constructed;

      private bool isDone;

      public Constr() {
        constructed = EntitiesSQLMapping.EMPTY;
        isDone = false;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new EntitiesSQLMapping.Constr.ElemConstr(this);
      }

      public virtual EntitiesSQLMapping dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return constructed;
      }

      public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
        private elmevio.fileformat.types.erschema.EntitiesSQLMapping.Constr owner;

        /// <summary>
        /// Refused once done has been called. Each call returns a fresh EntryConstr that writes
        /// into this same owner.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          return new EntitiesSQLMapping.Constr.EntryConstr(owner);
        }

        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          owner.isDone = true;
        }

        public ElemConstr(EntitiesSQLMapping.Constr owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Builds one key/value entry. entryConstr must be called once before done(key), and a second
      /// call fails its null check on valueConstr.
      /// </summary>
      public class EntryConstr : schema.runtime.accessors.constructors.DictExtKeyElemConstr {
        private elmevio.fileformat.types.erschema.EntitiesSQLMapping.Constr owner;

        private elmevio.fileformat.types.erschema.EntitySQLMapping.Constr valueConstr;

        public override schema.runtime.accessors.constructors.UntypedConstr entryConstr() {
          schema.runtime.err.SchemaException.ensure(valueConstr == null);
          valueConstr = elmevio.fileformat.types.erschema.EntitySQLMapping.constructor();
          return valueConstr.asUntyped();
        }

        public override void done(string key) {
          schema.runtime.err.SchemaException.errN(valueConstr);
          // The value constructor is disposed here, so it must already be finished. The entry is
          // then put under the key supplied by the runtime.
          owner.constructed = owner.constructed.put(key, valueConstr.dispose());
        }

        public EntryConstr(EntitiesSQLMapping.Constr owner) {
          this.owner = owner;
          valueConstr = null;
        }
      }
    }

    /// <summary>
    /// Takes a snapshot from getAll when created and walks it by index. next increments index first
    /// and returns the entry at index - 1. It throws once hasNext is false.
    /// </summary>
    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
      private elmevio.fileformat.types.erschema.EntitiesSQLMapping.Entry[] all;

      private int index;

      public override schema.runtime.accessors.traversers.SchemaTraverser next() {
        schema.runtime.err.SchemaException.ensure(hasNext());
        index = index + 1;
        return new EntitiesSQLMapping.EntryTraverser(all[index - 1]);
      }

      public override bool hasNext() {
        return index < all.Length;
      }

      public ElemTraverser(EntitiesSQLMapping obj) {
        all = obj.getAll();
        index = 0;
      }
    }

    /// <summary>
    /// Wraps one entry so the runtime sees it as a dictionary element with an external key, handed
    /// out through KeyTraverser.
    /// </summary>
    public class EntryTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
      private elmevio.fileformat.types.erschema.EntitiesSQLMapping.Entry entry;

      public override bool schemaIsDictExtKey() {
        return true;
      }

      public override schema.runtime.accessors.traversers.DictExtKeyElemTraverser schemaDictExtKeyTrav() {
        return new EntitiesSQLMapping.KeyTraverser(entry);
      }

      public EntryTraverser(EntitiesSQLMapping.Entry entry) {
        this.entry = entry;
      }
    }

    public class KeyTraverser : schema.runtime.accessors.traversers.DictExtKeyElemTraverser {
      private elmevio.fileformat.types.erschema.EntitiesSQLMapping.Entry entry;

      public override string getKey() {
        return entry.key;
      }

      /// <summary>
      /// The EntitySQLMapping value is itself a SchemaTraverser, so it is returned directly for the
      /// runtime to walk.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser getEntry() {
        return entry.value;
      }

      public KeyTraverser(EntitiesSQLMapping.Entry entry) {
        this.entry = entry;
      }
    }

    /// <summary>
    /// Immutable key/value pair used by getAll, tryGetEntry and the traversers. A new Entry is
    /// built on each call, so two Entries for the same key are different objects.
    /// </summary>
    public sealed class Entry {
      public readonly string key;

      public readonly elmevio.fileformat.types.erschema.EntitySQLMapping value;

      public Entry(string key, elmevio.fileformat.types.erschema.EntitySQLMapping value) {
        this.key = key;
        this.value = value;
      }
    }
  }
}
