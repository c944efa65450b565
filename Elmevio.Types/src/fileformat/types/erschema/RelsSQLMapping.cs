/*
 * Keeps an immutable map from string keys to RelSQLMapping values, stored in an ObjectRecord.
 * Changes never touch the receiver: put and remove return a fresh instance over a new record. The
 * nested Constr builds a map for the schema runtime. Its ElemConstr creates one EntryConstr per
 * element, each of which builds a RelSQLMapping with that type's constructor and adds it under its
 * key, and ElemConstr.done marks the build complete so dispose can release it. For reading,
 * schemaArrayTrav walks a getAll snapshot, and each entry is exposed as a key plus value through
 * EntryTraverser and KeyTraverser. Equality and the cached hash ignore the order in which entries
 * are iterated.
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
  public class RelsSQLMapping : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Assigned in the static constructor from MetaSchemaElmevioGrs.SCHEMA.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RelsSQLMapping";

    static RelsSQLMapping() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Shared starting point for every Constr; one empty instance is enough because maps never
    /// change.
    /// </summary>
    public static readonly elmevio.fileformat.types.erschema.RelsSQLMapping EMPTY = new RelsSQLMapping();

    /// <summary>
    /// Replaces a computed hash of 0, since the hash field uses 0 to mean not yet computed.
    /// </summary>
    private const int TYPE_HASH = 501155290;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    /// <summary>
    /// Cached result of GetHashCode; 0 until first computed.
    /// </summary>
    private int hash;

    private RelsSQLMapping(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    /// <summary>
    /// Empty map over ObjectRecord.ZERO; the private constructor wraps records coming from put and
    /// remove.
    /// </summary>
    public RelsSQLMapping() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    /// <summary>
    /// Content equality. After the null and same-reference checks, equal sizes plus an equal value
    /// for each of this map's keys suffices, since tryGetEntry returns null for any key that obj
    /// does not have. Values are compared with RelSQLMapping.eq through eqElem.
    /// </summary>
    public virtual bool eq(RelsSQLMapping obj) {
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
        elmevio.fileformat.types.erschema.RelsSQLMapping.Entry other = obj.tryGetEntry(entry.key);
        if (other == null || !RelsSQLMapping.eqElem(RelsSQLMapping.castElem(entry.value), other.value)) {
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Null matches only null; otherwise the comparison goes to RelSQLMapping.eq.
    /// </summary>
    private static bool eqElem(elmevio.fileformat.types.erschema.RelSQLMapping o1, elmevio.fileformat.types.erschema.RelSQLMapping o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    /// <summary>
    /// Non-RelsSQLMapping arguments, null among them, compare unequal; the rest go to eq.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is RelsSQLMapping && eq((RelsSQLMapping) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.fileformat.types.erschema.RelSQLMapping castElem(object obj) {
      return (elmevio.fileformat.types.erschema.RelSQLMapping) obj;
    }

    /// <summary>
    /// Casts map.get's result directly; use hasKey or tryGetEntry to tell a missing key apart.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.RelSQLMapping tryGet(string key) {
      return (elmevio.fileformat.types.erschema.RelSQLMapping) map.get(key);
    }

    /// <summary>
    /// Tests hasKey before reading, so a missing key gives null rather than an Entry; eq uses that
    /// null to detect keys the other map lacks.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.RelsSQLMapping.Entry tryGetEntry(string key) {
      return hasKey(key) ? new RelsSQLMapping.Entry(key, RelsSQLMapping.castElem(map.get(key))) : null;
    }

    /// <summary>
    /// Snapshot of all entries in the record's iteration order, in an array of length map.size();
    /// ToString and ElemTraverser are built on it.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.RelsSQLMapping.Entry[] getAll() {
      elmevio.fileformat.types.erschema.RelsSQLMapping.Entry[] arr = new elmevio.fileformat.types.erschema.RelsSQLMapping.Entry[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        arr[i++] = new RelsSQLMapping.Entry(entry.key, RelsSQLMapping.castElem(entry.value));
      }
      return arr;
    }

    /// <summary>
    /// Same iteration as getAll, keeping only the values in the same order.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.RelSQLMapping[] getAllValues() {
      elmevio.fileformat.types.erschema.RelSQLMapping[] arr = new elmevio.fileformat.types.erschema.RelSQLMapping[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = RelsSQLMapping.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    /// <summary>
    /// Fails via ensure if the key or the value is null. Returns a new map over the record from
    /// map.put; this instance keeps its record, so the return value must be used.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.RelsSQLMapping put(string key, elmevio.fileformat.types.erschema.RelSQLMapping elem) {
      schema.runtime.err.SchemaException.ensure(elem != null && key != null);
      return new RelsSQLMapping(map.put(key, (object) elem));
    }

    /// <summary>
    /// Checks only the key for null; the new instance wraps the record map.removeKey returns.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.RelsSQLMapping remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new RelsSQLMapping(map.removeKey(key));
    }

    public virtual int size() {
      return map.size();
    }

    /// <summary>
    /// Formats as [k = v, ...]. For one entry it gives [k = v] with no comma, because the separator
    /// is added only while i is below size() - 1; for none it gives [].
    /// </summary>
    public override string ToString() {
      elmevio.fileformat.types.erschema.RelsSQLMapping.Entry[] all = getAll();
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

    /// <summary>
    /// Each pair contributes valueHash | ~keyHash, XORed into h starting from 1, which keeps the
    /// result independent of iteration order. Example: a key hash of -1 gives ~keyHash = 0, so the
    /// term is just valueHash and h = 1 ^ valueHash. An empty map gives 1. A final 0 is swapped for
    /// TYPE_HASH so the value can be cached.
    /// </summary>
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

    /// <summary>
    /// Makes the schema runtime treat this map as an array of entries, read through
    /// schemaArrayTrav.
    /// </summary>
    public override bool schemaIsArray() {
      return true;
    }

    public override schema.runtime.accessors.traversers.ArrayTraverser schemaArrayTrav() {
      return new RelsSQLMapping.ElemTraverser(this);
    }

    public static RelsSQLMapping.Constr constructor() {
      return new RelsSQLMapping.Constr();
    }

    /// <summary>
    /// constructed begins at EMPTY and is replaced with each added entry. isDone flips once in
    /// ElemConstr.done, and dispose fails while it is false.
    /// </summary>
    public class Constr {
      private elmevio.fileformat.types.erschema.RelsSQLMapping constructed;

      private bool isDone;

      public Constr() {
        constructed = RelsSQLMapping.EMPTY;
        isDone = false;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RelsSQLMapping.Constr.ElemConstr(this);
      }

      /// <summary>
      /// Usable any number of times after done, returning the same map.
      /// </summary>
      public virtual RelsSQLMapping dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return constructed;
      }

      /// <summary>
      /// Array-level side of the builder; all of its EntryConstr instances share this owner.
      /// </summary>
      public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
        private elmevio.fileformat.types.erschema.RelsSQLMapping.Constr owner;

        /// <summary>
        /// Not allowed after done, so a sealed build cannot gain entries.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          return new RelsSQLMapping.Constr.EntryConstr(owner);
        }

        /// <summary>
        /// Fails on a second call.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          owner.isDone = true;
        }

        public ElemConstr(RelsSQLMapping.Constr owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// One entry: a single entryConstr call supplies the value builder, and done(key) adds the
      /// built value to the owner.
      /// </summary>
      public class EntryConstr : schema.runtime.accessors.constructors.DictExtKeyElemConstr {
        private elmevio.fileformat.types.erschema.RelsSQLMapping.Constr owner;

        private elmevio.fileformat.types.erschema.RelSQLMapping.Constr valueConstr;

        /// <summary>
        /// The ensure check stops a second value builder being created for the same entry.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr entryConstr() {
          schema.runtime.err.SchemaException.ensure(valueConstr == null);
          valueConstr = elmevio.fileformat.types.erschema.RelSQLMapping.constructor();
          return valueConstr.asUntyped();
        }

        /// <summary>
        /// Applies errN to valueConstr first, then stores the disposed value under key through put,
        /// which again rejects null arguments.
        /// </summary>
        public override void done(string key) {
          schema.runtime.err.SchemaException.errN(valueConstr);
          owner.constructed = owner.constructed.put(key, valueConstr.dispose());
        }

        public EntryConstr(RelsSQLMapping.Constr owner) {
          this.owner = owner;
          valueConstr = null;
        }
      }
    }

    /// <summary>
    /// Iterates over the getAll result captured in the constructor; index is the count of entries
    /// handed out so far.
    /// </summary>
    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
      private elmevio.fileformat.types.erschema.RelsSQLMapping.Entry[] all;

      private int index;

      /// <summary>
      /// Past the end the ensure fails. Otherwise index moves forward before the read, so the entry
      /// returned is the one at the old index; for three entries, the calls return 0, 1 and 2.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser next() {
        schema.runtime.err.SchemaException.ensure(hasNext());
        index = index + 1;
        return new RelsSQLMapping.EntryTraverser(all[index - 1]);
      }

      public override bool hasNext() {
        return index < all.Length;
      }

      public ElemTraverser(RelsSQLMapping obj) {
        all = obj.getAll();
        index = 0;
      }
    }

    /// <summary>
    /// Presents one entry as a dictionary element whose key is kept separately from the value.
    /// </summary>
    public class EntryTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
      private elmevio.fileformat.types.erschema.RelsSQLMapping.Entry entry;

      public override bool schemaIsDictExtKey() {
        return true;
      }

      public override schema.runtime.accessors.traversers.DictExtKeyElemTraverser schemaDictExtKeyTrav() {
        return new RelsSQLMapping.KeyTraverser(entry);
      }

      public EntryTraverser(RelsSQLMapping.Entry entry) {
        this.entry = entry;
      }
    }

    public class KeyTraverser : schema.runtime.accessors.traversers.DictExtKeyElemTraverser {
      private elmevio.fileformat.types.erschema.RelsSQLMapping.Entry entry;

      public override string getKey() {
        return entry.key;
      }

      /// <summary>
      /// The RelSQLMapping value is returned as the entry's traverser directly.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser getEntry() {
        return entry.value;
      }

      public KeyTraverser(RelsSQLMapping.Entry entry) {
        this.entry = entry;
      }
    }

    /// <summary>
    /// Read-only pair produced by getAll and tryGetEntry and passed to the traversers.
    /// </summary>
    public sealed class Entry {
      public readonly string key;

      public readonly elmevio.fileformat.types.erschema.RelSQLMapping value;

      public Entry(string key, elmevio.fileformat.types.erschema.RelSQLMapping value) {
        this.key = key;
        this.value = value;
      }
    }
  }
}
