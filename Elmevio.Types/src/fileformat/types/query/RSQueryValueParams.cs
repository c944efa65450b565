/*
 * Holds an immutable map from string keys to DataType values and connects it to the schema runtime
 * as an array of entries, each one a key plus a value. put and remove return new maps built from
 * the readonly ObjectRecord, and eq, ToString and GetHashCode all walk its entries. Reading goes
 * through ElemTraverser, which takes a snapshot from getAll and hands out each Entry first as an
 * EntryTraverser and then as a KeyTraverser. Building goes through Constr: each nextElemConstr
 * call gives an EntryConstr, whose single value constructor is filled and then stored under its
 * key by done(key).
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.erschema;
using elmevio.fileformat.types.datatypes;

namespace elmevio.fileformat.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSQueryValueParams : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSQueryValueParams";

    static RSQueryValueParams() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Shared empty map, used by Constr as its starting point.
    /// </summary>
    public static readonly elmevio.fileformat.types.query.RSQueryValueParams EMPTY = new RSQueryValueParams();

    private const int TYPE_HASH = -1939714864;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    /// <summary>
    /// Cached hash code, where 0 means not computed yet.
    /// </summary>
    private int hash;

    private RSQueryValueParams(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    public RSQueryValueParams() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    /// <summary>
    /// Compares the two maps regardless of entry order. It first checks that the sizes match, then
    /// looks up each of this map's keys in the other map and compares the values with eqElem. With
    /// equal sizes and every key found and matching, the two maps hold the same pairs.
    /// </summary>
    public virtual bool eq(RSQueryValueParams obj) {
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
        elmevio.fileformat.types.query.RSQueryValueParams.Entry other = obj.tryGetEntry(entry.key);
        if (other == null || !RSQueryValueParams.eqElem(RSQueryValueParams.castElem(entry.value), other.value)) {
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Two null values count as equal; otherwise DataType.eq decides.
    /// </summary>
    private static bool eqElem(elmevio.fileformat.types.datatypes.DataType o1, elmevio.fileformat.types.datatypes.DataType o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is RSQueryValueParams && eq((RSQueryValueParams) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.fileformat.types.datatypes.DataType castElem(object obj) {
      return (elmevio.fileformat.types.datatypes.DataType) obj;
    }

    public virtual elmevio.fileformat.types.datatypes.DataType tryGet(string key) {
      // Returns the stored value cast to DataType, without first checking hasKey.
      return (elmevio.fileformat.types.datatypes.DataType) map.get(key);
    }

    public virtual elmevio.fileformat.types.query.RSQueryValueParams.Entry tryGetEntry(string key) {
      // Returns null when the key is absent; otherwise it returns a new Entry pairing the key with
      // its value.
      return hasKey(key) ? new RSQueryValueParams.Entry(key, RSQueryValueParams.castElem(map.get(key))) : null;
    }

    public virtual elmevio.fileformat.types.query.RSQueryValueParams.Entry[] getAll() {
      // Copies every entry into an array sized by map.size, in the map's own iteration order.
      elmevio.fileformat.types.query.RSQueryValueParams.Entry[] arr = new elmevio.fileformat.types.query.RSQueryValueParams.Entry[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        arr[i++] = new RSQueryValueParams.Entry(entry.key, RSQueryValueParams.castElem(entry.value));
      }
      return arr;
    }

    public virtual elmevio.fileformat.types.datatypes.DataType[] getAllValues() {
      elmevio.fileformat.types.datatypes.DataType[] arr = new elmevio.fileformat.types.datatypes.DataType[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = RSQueryValueParams.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual elmevio.fileformat.types.query.RSQueryValueParams put(string key, elmevio.fileformat.types.datatypes.DataType elem) {
      // Both the key and the value must be non-null; the result wraps the record that map.put
      // returns.
      schema.runtime.err.SchemaException.ensure(elem != null && key != null);
      return new RSQueryValueParams(map.put(key, (object) elem));
    }

    public virtual elmevio.fileformat.types.query.RSQueryValueParams remove(string key) {
      // Requires a non-null key and wraps the record that map.removeKey returns.
      schema.runtime.err.SchemaException.ensure(key != null);
      return new RSQueryValueParams(map.removeKey(key));
    }

    public virtual int size() {
      return map.size();
    }

    public override string ToString() {
      // Prints the entries as key = value pairs inside brackets, separated by ", ". For example,
      // keys a and b with values x and y print as [a = x, b = y], and an empty map prints as [].
      elmevio.fileformat.types.query.RSQueryValueParams.Entry[] all = getAll();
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
      // Starts from 1 and XORs in (valueHash | ~keyHash) for each entry. Because XOR does not
      // depend on order, the result is the same however the map iterates. An empty map hashes to
      // 1, and a computed 0 is replaced by TYPE_HASH so that the cache does not read it as not yet
      // computed.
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

    /// <summary>
    /// The map is presented to the schema runtime as an array whose elements are key-and-value
    /// entries.
    /// </summary>
    public override bool schemaIsArray() {
      return true;
    }

    public override schema.runtime.accessors.traversers.ArrayTraverser schemaArrayTrav() {
      return new RSQueryValueParams.ElemTraverser(this);
    }

    public static RSQueryValueParams.Constr constructor() {
      return new RSQueryValueParams.Constr();
    }

    public class Constr {
      private elmevio.fileformat.types.query.RSQueryValueParams constructed;

      private bool isDone;

      public Constr() {
        constructed = RSQueryValueParams.EMPTY;
        isDone = false;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSQueryValueParams.Constr.ElemConstr(this);
      }

      public virtual RSQueryValueParams dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return constructed;
      }

      public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
        private elmevio.fileformat.types.query.RSQueryValueParams.Constr owner;

        public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
          // Each element gets its own EntryConstr that writes into the shared owner. Because every
          // entry stores itself in its own done(key), nothing is left pending here, and no entry
          // can be opened after done.
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          return new RSQueryValueParams.Constr.EntryConstr(owner);
        }

        public override void done() {
          // Rejects a second done; once done has run, dispose on the owner returns the built map.
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          owner.isDone = true;
        }

        public ElemConstr(RSQueryValueParams.Constr owner) {
          this.owner = owner;
        }
      }

      public class EntryConstr : schema.runtime.accessors.constructors.DictExtKeyElemConstr {
        private elmevio.fileformat.types.query.RSQueryValueParams.Constr owner;

        private elmevio.fileformat.types.datatypes.DataType.Constr valueConstr;

        public override schema.runtime.accessors.constructors.UntypedConstr entryConstr() {
          // Can be called only once per entry, because each entry holds exactly one DataType
          // value.
          schema.runtime.err.SchemaException.ensure(valueConstr == null);
          valueConstr = elmevio.fileformat.types.datatypes.DataType.constructor();
          return valueConstr.asUntyped();
        }

        public override void done(string key) {
          // Disposes the value constructor and stores the result under key in the owner's map, so
          // entries land in the order their done calls run.
          schema.runtime.err.SchemaException.errN(valueConstr);
          owner.constructed = owner.constructed.put(key, valueConstr.dispose());
        }

        public EntryConstr(RSQueryValueParams.Constr owner) {
          this.owner = owner;
          valueConstr = null;
        }
      }
    }

    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
      private elmevio.fileformat.types.query.RSQueryValueParams.Entry[] all;

      private int index;

      public override schema.runtime.accessors.traversers.SchemaTraverser next() {
        schema.runtime.err.SchemaException.ensure(hasNext());
        index = index + 1;
        return new RSQueryValueParams.EntryTraverser(all[index - 1]);
      }

      public override bool hasNext() {
        return index < all.Length;
      }

      public ElemTraverser(RSQueryValueParams obj) {
        // Takes a snapshot of the entries once, at construction, and walks that array with index.
        all = obj.getAll();
        index = 0;
      }
    }

    /// <summary>
    /// Tells the runtime that an element is a dictionary entry with an external key, then hands
    /// over the key and value through KeyTraverser.
    /// </summary>
    public class EntryTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
      private elmevio.fileformat.types.query.RSQueryValueParams.Entry entry;

      public override bool schemaIsDictExtKey() {
        return true;
      }

      public override schema.runtime.accessors.traversers.DictExtKeyElemTraverser schemaDictExtKeyTrav() {
        return new RSQueryValueParams.KeyTraverser(entry);
      }

      public EntryTraverser(RSQueryValueParams.Entry entry) {
        this.entry = entry;
      }
    }

    public class KeyTraverser : schema.runtime.accessors.traversers.DictExtKeyElemTraverser {
      private elmevio.fileformat.types.query.RSQueryValueParams.Entry entry;

      public override string getKey() {
        return entry.key;
      }

      public override schema.runtime.accessors.traversers.SchemaTraverser getEntry() {
        return entry.value;
      }

      public KeyTraverser(RSQueryValueParams.Entry entry) {
        this.entry = entry;
      }
    }

    /// <summary>
    /// Plain key and value pair produced by getAll and tryGetEntry; it is not linked back to the
    /// map it came from.
    /// </summary>
    public sealed class Entry {
      public readonly string key;

      public readonly elmevio.fileformat.types.datatypes.DataType value;

      public Entry(string key, elmevio.fileformat.types.datatypes.DataType value) {
        this.key = key;
        this.value = value;
      }
    }
  }
}
