/*
 * Holds an immutable string-keyed dictionary of Entity values and connects it to the schema
 * runtime in both directions. Reads go through a wrapped ObjectRecord. put and remove return a new
 * EntityDefs over whatever record the map call returns, and this instance keeps its own reference.
 * For output the object reports itself as an array of key/value pairs, walked by ElemTraverser,
 * then EntryTraverser, then KeyTraverser. For input, Constr gathers pairs through ElemConstr and
 * EntryConstr, adds each finished Entity to its running value, and hands the result out only once
 * the element sequence is marked done.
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
  public class EntityDefs : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "EntityDefs";

    static EntityDefs() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Shared starting point for Constr, built over ObjectRecord.ZERO by the public constructor;
    /// each built dictionary grows from this instance through successive put calls.
    /// </summary>
    public static readonly elmevio.fileformat.types.erschema.EntityDefs EMPTY = new EntityDefs();

    private const int TYPE_HASH = 509970353;

    /// <summary>
    /// Values are Entity objects stored as object and cast back on every read. The field is
    /// readonly, so put and remove must wrap a new record instead of reassigning this one.
    /// </summary>
    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    /// <summary>
    /// Lazily filled hash cache where 0 means not yet computed, which is why GetHashCode never
    /// stores 0.
    /// </summary>
    private int hash;

    private EntityDefs(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    public EntityDefs() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public virtual bool eq(EntityDefs obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Sizes are compared first because the loop below only checks that each of this map's keys
      // exists in obj with an equal value; equal sizes make that enough to rule out extra keys in
      // obj.
      if (map.size() != obj.map.size()) {
        return false;
      }
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        elmevio.fileformat.types.erschema.EntityDefs.Entry other = obj.tryGetEntry(entry.key);
        // A missing key gives a null Entry from tryGetEntry; present values are compared with
        // Entity.eq through eqElem, not by reference.
        if (other == null || !EntityDefs.eqElem(EntityDefs.castElem(entry.value), other.value)) {
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Two nulls count as equal and a null never equals a non-null; otherwise Entity.eq decides.
    /// </summary>
    private static bool eqElem(elmevio.fileformat.types.erschema.Entity o1, elmevio.fileformat.types.erschema.Entity o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is EntityDefs && eq((EntityDefs) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.fileformat.types.erschema.Entity castElem(object obj) {
      return (elmevio.fileformat.types.erschema.Entity) obj;
    }

    /// <summary>
    /// Casts whatever map.get returns; unlike tryGetEntry it does not ask hasKey first, so the
    /// result for an absent key is whatever ObjectRecord.get gives.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.Entity tryGet(string key) {
      return (elmevio.fileformat.types.erschema.Entity) map.get(key);
    }

    /// <summary>
    /// Returns null when hasKey reports the key absent; a present key is then read a second time
    /// through map.get.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.EntityDefs.Entry tryGetEntry(string key) {
      return hasKey(key) ? new EntityDefs.Entry(key, EntityDefs.castElem(map.get(key))) : null;
    }

    /// <summary>
    /// Copies every pair into a new array in the map's iteration order; the array is sized from
    /// map.size(), so iteration must yield exactly that many entries.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.EntityDefs.Entry[] getAll() {
      elmevio.fileformat.types.erschema.EntityDefs.Entry[] arr = new elmevio.fileformat.types.erschema.EntityDefs.Entry[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        arr[i++] = new EntityDefs.Entry(entry.key, EntityDefs.castElem(entry.value));
      }
      return arr;
    }

    /// <summary>
    /// Same walk as getAll but keeps only the values, in the same order.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.Entity[] getAllValues() {
      elmevio.fileformat.types.erschema.Entity[] arr = new elmevio.fileformat.types.erschema.Entity[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = EntityDefs.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    /// <summary>
    /// A null key or null element fails SchemaException.ensure, so this path never stores nulls;
    /// the new instance starts with an uncomputed hash.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.EntityDefs put(string key, elmevio.fileformat.types.erschema.Entity elem) {
      schema.runtime.err.SchemaException.ensure(elem != null && key != null);
      return new EntityDefs(map.put(key, (object) elem));
    }

    /// <summary>
    /// Only a null key is rejected; the result for a key that is not present depends on
    /// ObjectRecord.removeKey.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.EntityDefs remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new EntityDefs(map.removeKey(key));
    }

    public virtual int size() {
      return map.size();
    }

    /// <summary>
    /// Produces "[k1 = v1, k2 = v2]" in getAll order using each Entity's ToString; an empty
    /// dictionary prints "[]".
    /// </summary>
    public override string ToString() {
      elmevio.fileformat.types.erschema.EntityDefs.Entry[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        buffer.append(new java.lang.StringBuffer().append(all[i].key).append(" = ").append((object) all[i].value).ToString());
        // all.Length equals size() here, so the separator is left out only after the last pair.
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    /// <summary>
    /// Pairs are combined with XOR, so the result does not depend on iteration order; with no
    /// entries h stays at its start value 1.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = 1;
        java.util.Iterator iter = map.iterator();
        while (iter.hasNext()) {
          schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
          int keyHash = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
          object value = entry.value;
          // String values use the string hash helper and anything else its own GetHashCode, so
          // values reaching here must be non-null, as put enforces.
          int valueHash = value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
          // Each pair contributes valueHash | ~keyHash; for example a key hash of 0 gives ~0 = -1,
          // so that pair contributes -1 and flips every bit of h whatever the value is.
          h ^= valueHash | ~keyHash;
        }
        // If the XOR cancels to exactly 0, TYPE_HASH is stored instead so the not-computed marker
        // is never cached.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Tells the schema runtime to walk this dictionary as an array whose elements are the
    /// key/value pairs.
    /// </summary>
    public override bool schemaIsArray() {
      return true;
    }

    /// <summary>
    /// Each call gives a fresh traverser over its own getAll snapshot.
    /// </summary>
    public override schema.runtime.accessors.traversers.ArrayTraverser schemaArrayTrav() {
      return new EntityDefs.ElemTraverser(this);
    }

    public static EntityDefs.Constr constructor() {
      return new EntityDefs.Constr();
    }

    /// <summary>
    /// Expected call order: asUntyped; then for each pair nextElemConstr, entryConstr, fill that
    /// Entity constructor, done(key); then ElemConstr.done; finally dispose, which fails unless
    /// done was reached.
    /// </summary>
    public class Constr {
      private elmevio.fileformat.types.erschema.EntityDefs constructed;

      private bool isDone;

      public Constr() {
        constructed = EntityDefs.EMPTY;
        isDone = false;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new EntityDefs.Constr.ElemConstr(this);
      }

      public virtual EntityDefs dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return constructed;
      }

      public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
        private elmevio.fileformat.types.erschema.EntityDefs.Constr owner;

        /// <summary>
        /// New elements are refused once the sequence is marked done; each element gets its own
        /// EntryConstr sharing this owner.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          return new EntityDefs.Constr.EntryConstr(owner);
        }

        /// <summary>
        /// Succeeds only once, and is what allows dispose to return.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          owner.isDone = true;
        }

        public ElemConstr(EntityDefs.Constr owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Builds one pair: the value is opened first through entryConstr, and the key arrives last
      /// through done.
      /// </summary>
      public class EntryConstr : schema.runtime.accessors.constructors.DictExtKeyElemConstr {
        private elmevio.fileformat.types.erschema.EntityDefs.Constr owner;

        private elmevio.fileformat.types.erschema.Entity.Constr valueConstr;

        /// <summary>
        /// Only one value constructor per entry; a second call fails the ensure because valueConstr
        /// is already set.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr entryConstr() {
          schema.runtime.err.SchemaException.ensure(valueConstr == null);
          valueConstr = elmevio.fileformat.types.erschema.Entity.constructor();
          return valueConstr.asUntyped();
        }

        /// <summary>
        /// Disposes the Entity constructor and replaces owner.constructed with the result of put,
        /// so pairs go in the order their done calls arrive; a null key fails inside put. This
        /// method does not check owner.isDone.
        /// </summary>
        public override void done(string key) {
          schema.runtime.err.SchemaException.errN(valueConstr);
          owner.constructed = owner.constructed.put(key, valueConstr.dispose());
        }

        public EntryConstr(EntityDefs.Constr owner) {
          this.owner = owner;
          valueConstr = null;
        }
      }
    }

    /// <summary>
    /// Walks an array taken once in the constructor, so the sequence it yields is fixed from then
    /// on.
    /// </summary>
    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
      private elmevio.fileformat.types.erschema.EntityDefs.Entry[] all;

      private int index;

      /// <summary>
      /// Calling past the end fails the ensure; index moves first, and the entry at the old
      /// position is what gets wrapped.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser next() {
        schema.runtime.err.SchemaException.ensure(hasNext());
        index = index + 1;
        return new EntityDefs.EntryTraverser(all[index - 1]);
      }

      public override bool hasNext() {
        return index < all.Length;
      }

      public ElemTraverser(EntityDefs obj) {
        all = obj.getAll();
        index = 0;
      }
    }

    /// <summary>
    /// Presents one pair to the runtime as a dictionary element with an external key.
    /// </summary>
    public class EntryTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
      private elmevio.fileformat.types.erschema.EntityDefs.Entry entry;

      public override bool schemaIsDictExtKey() {
        return true;
      }

      public override schema.runtime.accessors.traversers.DictExtKeyElemTraverser schemaDictExtKeyTrav() {
        return new EntityDefs.KeyTraverser(entry);
      }

      public EntryTraverser(EntityDefs.Entry entry) {
        this.entry = entry;
      }
    }

    public class KeyTraverser : schema.runtime.accessors.traversers.DictExtKeyElemTraverser {
      private elmevio.fileformat.types.erschema.EntityDefs.Entry entry;

      public override string getKey() {
        return entry.key;
      }

      /// <summary>
      /// The Entity is handed back directly because it is itself the traverser for the value.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser getEntry() {
        return entry.value;
      }

      public KeyTraverser(EntityDefs.Entry entry) {
        this.entry = entry;
      }
    }

    /// <summary>
    /// Immutable pair produced by getAll and tryGetEntry and carried through the traversers.
    /// </summary>
    public sealed class Entry {
      public readonly string key;

      public readonly elmevio.fileformat.types.erschema.Entity value;

      public Entry(string key, elmevio.fileformat.types.erschema.Entity value) {
        this.key = key;
        this.value = value;
      }
    }
  }
}
