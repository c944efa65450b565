/*
 * Wraps an ObjectRecord as a dictionary from string keys to EntityTail values, and exposes it both
 * to ordinary callers and to the schema runtime. Reads such as tryGet, getAll and getAllValues go
 * straight to the wrapped record. put and remove return a new EntityTails around the record that
 * the underlying call returns, and leave this instance's own field as it was. For the runtime,
 * schemaArrayTrav presents the entries as an array whose elements are key/value dictionary
 * entries. The nested Constr rebuilds an instance in the other direction: one EntryConstr per
 * element, each finished with done(key), then the outer done, and only then dispose.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;

namespace elmevio.reportschema.clipboard {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EntityTails : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Set by the static constructor from MetaSchemaRSClipboard.SCHEMA, whose createSchema declares
    /// EntityTails as a dictionary of EntityTail values keyed by external strings.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    /// <summary>
    /// Matches the type name under which MetaSchemaRSClipboard registers this dictionary.
    /// </summary>
    public const string TYPE_NAME = "EntityTails";

    static EntityTails() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    /// <summary>
    /// Shared empty instance over ObjectRecord.ZERO. Every Constr starts from it, and because put
    /// wraps its result in a new EntityTails, building a value never replaces EMPTY's own record.
    /// </summary>
    public static readonly elmevio.reportschema.clipboard.EntityTails EMPTY = new EntityTails();

    /// <summary>
    /// Used by GetHashCode in place of a computed hash of 0, because 0 in the hash field means "not
    /// computed yet".
    /// </summary>
    private const int TYPE_HASH = -1356128288;

    /// <summary>
    /// Values are stored as object and cast back to EntityTail on every read. put refuses null keys
    /// and elements, so each value added through put is non-null.
    /// </summary>
    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    /// <summary>
    /// Lazily cached result of GetHashCode. It stays 0 until the first call computes it.
    /// </summary>
    private int hash;

    /// <summary>
    /// The only constructor that takes a record. put, remove and the public constructor all reach
    /// it, and it starts the cached hash at 0 so each new instance computes its own.
    /// </summary>
    private EntityTails(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    /// <summary>
    /// Delegates with ObjectRecord.ZERO, giving an empty dictionary with the same content as EMPTY.
    /// </summary>
    public EntityTails() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    /// <summary>
    /// Compares entry sets. It checks sizes first, then requires every key of this record to exist
    /// in obj with an equal value. Example: {a:t1} against {a:t1, b:t2} fails on size 1 vs 2 before
    /// any element is compared.
    /// </summary>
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
        // tryGetEntry returns null when obj has no such key, and that counts as a mismatch.
        elmevio.reportschema.clipboard.EntityTails.Entry other = obj.tryGetEntry(entry.key);
        if (other == null || !EntityTails.eqElem(EntityTails.castElem(entry.value), other.value)) {
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Null-aware element comparison: two nulls are equal, one null is unequal, and otherwise the
    /// result comes from EntityTail.eq.
    /// </summary>
    private static bool eqElem(elmevio.reportschema.clipboard.EntityTail o1, elmevio.reportschema.clipboard.EntityTail o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    /// <summary>
    /// A null or non-EntityTails argument fails the is-test, so it compares unequal.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is EntityTails && eq((EntityTails) obj);
    }

    /// <summary>
    /// Used by tryGetEntry to tell a missing key apart from a present one.
    /// </summary>
    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.reportschema.clipboard.EntityTail castElem(object obj) {
      return (elmevio.reportschema.clipboard.EntityTail) obj;
    }

    /// <summary>
    /// Returns the record's value for key, cast to EntityTail. tryGetEntry is the variant that
    /// checks hasKey first and yields null for an absent key.
    /// </summary>
    public virtual elmevio.reportschema.clipboard.EntityTail tryGet(string key) {
      return (elmevio.reportschema.clipboard.EntityTail) map.get(key);
    }

    public virtual elmevio.reportschema.clipboard.EntityTails.Entry tryGetEntry(string key) {
      return hasKey(key) ? new EntityTails.Entry(key, EntityTails.castElem(map.get(key))) : null;
    }

    /// <summary>
    /// Builds a new array sized to map.size() on each call and fills it in the record's iteration
    /// order, so callers can change the array without touching this instance.
    /// </summary>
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

    /// <summary>
    /// Same iteration order as getAll, but keeps only the values.
    /// </summary>
    public virtual elmevio.reportschema.clipboard.EntityTail[] getAllValues() {
      elmevio.reportschema.clipboard.EntityTail[] arr = new elmevio.reportschema.clipboard.EntityTail[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = EntityTails.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    /// <summary>
    /// Checks both arguments for null with SchemaException.ensure before storing. The result is a
    /// new EntityTails around the record that map.put returns.
    /// </summary>
    public virtual elmevio.reportschema.clipboard.EntityTails put(string key, elmevio.reportschema.clipboard.EntityTail elem) {
      schema.runtime.err.SchemaException.ensure(elem != null && key != null);
      return new EntityTails(map.put(key, (object) elem));
    }

    /// <summary>
    /// Checks the key for null, then wraps the record returned by removeKey in a new EntityTails.
    /// </summary>
    public virtual elmevio.reportschema.clipboard.EntityTails remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new EntityTails(map.removeKey(key));
    }

    public virtual int size() {
      return map.size();
    }

    /// <summary>
    /// Renders "[k1 = v1, k2 = v2]". An empty dictionary gives "[]". Comparing i with size() - 1
    /// keeps a separator off the last entry.
    /// </summary>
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

    /// <summary>
    /// Starts at 1 and XORs in (valueHash | ~keyHash) for each entry. Because XOR is
    /// order-independent, the iteration order does not change the result. Example: keyHash 0 gives
    /// ~0 = -1, so the term is -1 and h becomes 1 ^ -1 = -2. An empty dictionary yields 1. A
    /// computed 0 is replaced by TYPE_HASH so the value still caches.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = 1;
        java.util.Iterator iter = map.iterator();
        while (iter.hasNext()) {
          schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
          int keyHash = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
          object value = entry.value;
          // String values are hashed with StringImpl.hashCode like the keys. Other values use
          // GetHashCode, which assumes a non-null value, as put requires.
          int valueHash = value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
          h ^= valueHash | ~keyHash;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// The runtime sees this dictionary as an array of entries, matching the ArrayConstr-based
    /// builder in Constr.
    /// </summary>
    public override bool schemaIsArray() {
      return true;
    }

    /// <summary>
    /// Each call makes a new traverser over a fresh getAll snapshot.
    /// </summary>
    public override schema.runtime.accessors.traversers.ArrayTraverser schemaArrayTrav() {
      return new EntityTails.ElemTraverser(this);
    }

    public static EntityTails.Constr constructor() {
      return new EntityTails.Constr();
    }

    /// <summary>
    /// Builder state shared by ElemConstr and its EntryConstrs. constructed grows by one put per
    /// finished entry, and isDone is set by ElemConstr.done. Call order: asUntyped, then one
    /// nextElemConstr/entryConstr/done(key) sequence per element, then done, then dispose.
    /// </summary>
    public class Constr {
      private elmevio.reportschema.clipboard.EntityTails constructed;

      private bool isDone;

      public Constr() {
        constructed = EntityTails.EMPTY;
        isDone = false;
      }

      /// <summary>
      /// Each call creates a new ElemConstr, but every one of them writes into this same owner's
      /// constructed and isDone.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new EntityTails.Constr.ElemConstr(this);
      }

      /// <summary>
      /// Allowed only after ElemConstr.done has set isDone. Repeated calls return the same
      /// accumulated instance.
      /// </summary>
      public virtual EntityTails dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return constructed;
      }

      public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
        private elmevio.reportschema.clipboard.EntityTails.Constr owner;

        /// <summary>
        /// Refused once the owner is done. Each call returns a new EntryConstr bound to the same
        /// owner.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          return new EntityTails.Constr.EntryConstr(owner);
        }

        /// <summary>
        /// The check on isDone makes a second done call fail, so the element list can be closed
        /// only once.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          owner.isDone = true;
        }

        public ElemConstr(EntityTails.Constr owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Builds one dictionary element. entryConstr must be called once to get the value builder,
      /// the value is filled through it, and done(key) then stores the result under key.
      /// </summary>
      public class EntryConstr : schema.runtime.accessors.constructors.DictExtKeyElemConstr {
        private elmevio.reportschema.clipboard.EntityTails.Constr owner;

        private elmevio.reportschema.clipboard.EntityTail.Constr valueConstr;

        /// <summary>
        /// The null check on valueConstr allows only one value builder per EntryConstr.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr entryConstr() {
          schema.runtime.err.SchemaException.ensure(valueConstr == null);
          valueConstr = elmevio.reportschema.clipboard.EntityTail.constructor();
          return valueConstr.asUntyped();
        }

        /// <summary>
        /// Passes valueConstr to SchemaException.errN, disposes it into an EntityTail, and stores
        /// it under key. owner.constructed is replaced by the new instance that put returns.
        /// entryConstr must have been called first.
        /// </summary>
        public override void done(string key) {
          schema.runtime.err.SchemaException.errN(valueConstr);
          owner.constructed = owner.constructed.put(key, valueConstr.dispose());
        }

        public EntryConstr(EntityTails.Constr owner) {
          this.owner = owner;
          valueConstr = null;
        }
      }
    }

    /// <summary>
    /// Walks a getAll snapshot taken at construction, so it always visits the entries this instance
    /// held at that moment.
    /// </summary>
    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
      private elmevio.reportschema.clipboard.EntityTails.Entry[] all;

      private int index;

      /// <summary>
      /// Checks hasNext, advances, and returns the entry just passed. Example: with two entries,
      /// the first call returns all[0] and leaves index 1, the second returns all[1] and leaves
      /// index 2, and hasNext then reports false.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser next() {
        schema.runtime.err.SchemaException.ensure(hasNext());
        index = index + 1;
        return new EntityTails.EntryTraverser(all[index - 1]);
      }

      public override bool hasNext() {
        return index < all.Length;
      }

      public ElemTraverser(EntityTails obj) {
        all = obj.getAll();
        index = 0;
      }
    }

    /// <summary>
    /// Presents one array element to the runtime as a dictionary entry with an external key.
    /// </summary>
    public class EntryTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
      private elmevio.reportschema.clipboard.EntityTails.Entry entry;

      public override bool schemaIsDictExtKey() {
        return true;
      }

      public override schema.runtime.accessors.traversers.DictExtKeyElemTraverser schemaDictExtKeyTrav() {
        return new EntityTails.KeyTraverser(entry);
      }

      public EntryTraverser(EntityTails.Entry entry) {
        this.entry = entry;
      }
    }

    /// <summary>
    /// Hands the runtime the entry's key and its EntityTail value. The value is returned directly
    /// as the SchemaTraverser for the entry.
    /// </summary>
    public class KeyTraverser : schema.runtime.accessors.traversers.DictExtKeyElemTraverser {
      private elmevio.reportschema.clipboard.EntityTails.Entry entry;

      public override string getKey() {
        return entry.key;
      }

      public override schema.runtime.accessors.traversers.SchemaTraverser getEntry() {
        return entry.value;
      }

      public KeyTraverser(EntityTails.Entry entry) {
        this.entry = entry;
      }
    }

    /// <summary>
    /// Key/value pair with readonly fields. It is used by getAll, tryGetEntry and the traversers.
    /// </summary>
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
