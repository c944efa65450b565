/*
 * Keeps a map from string keys to non-null ChangedAttributes values in an ObjectRecord, which
 * nests the string map of ChangedAttributes one level down. The map field is readonly, so put and
 * remove return a new ChangedEntities that wraps the record returned by ObjectRecord. Reading
 * starts at schemaArrayTrav, which yields one dictionary element per key. KeyTraverser.getEntry
 * then hands back the ChangedAttributes value itself, and that value traverses its own string
 * entries. Building is two levels deep: each EntryConstr opens a ChangedAttributes.Constr for its
 * value, which must be finished before the entry's done(key) and ElemConstr.done make the outer
 * map available from dispose.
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
  /// <summary>
  /// Equality and hashing go by contents, down through the nested ChangedAttributes values; the
  /// hash is computed on first use and cached.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ChangedEntities : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ChangedEntities";

    static ChangedEntities() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Shared empty instance, and the starting value of every Constr's result.
    /// </summary>
    public static readonly elmevio.fileformat.types.erschema.ChangedEntities EMPTY = new ChangedEntities();

    /// <summary>
    /// Used as the hash whenever the computed value is 0, because hash == 0 marks the cache as not
    /// yet filled.
    /// </summary>
    private const int TYPE_HASH = -1362570635;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    private int hash;

    /// <summary>
    /// Each instance starts with hash 0, so it computes its own hash from its own record.
    /// </summary>
    private ChangedEntities(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    public ChangedEntities() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    /// <summary>
    /// Compares by content. The sizes must match, and each key of this map must be in obj with an
    /// inner map that eqElem reports equal. Without the size check, a map would equal any larger
    /// map that contains it.
    /// </summary>
    public virtual bool eq(ChangedEntities obj) {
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
        elmevio.fileformat.types.erschema.ChangedEntities.Entry other = obj.tryGetEntry(entry.key);
        if (other == null || !ChangedEntities.eqElem(ChangedEntities.castElem(entry.value), other.value)) {
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Delegates to ChangedAttributes.eq, so equality is deep. Two outer maps are equal only if
    /// each inner map holds the same keys with the same strings.
    /// </summary>
    private static bool eqElem(elmevio.fileformat.types.erschema.ChangedAttributes o1, elmevio.fileformat.types.erschema.ChangedAttributes o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    /// <summary>
    /// Returns false for null and for any other type, because the `is` test fails for both.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is ChangedEntities && eq((ChangedEntities) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.fileformat.types.erschema.ChangedAttributes castElem(object obj) {
      return (elmevio.fileformat.types.erschema.ChangedAttributes) obj;
    }

    public virtual elmevio.fileformat.types.erschema.ChangedAttributes tryGet(string key) {
      return (elmevio.fileformat.types.erschema.ChangedAttributes) map.get(key);
    }

    /// <summary>
    /// Checks hasKey first and returns null when the key is absent, so a missing key never reaches
    /// castElem.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.ChangedEntities.Entry tryGetEntry(string key) {
      return hasKey(key) ? new ChangedEntities.Entry(key, ChangedEntities.castElem(map.get(key))) : null;
    }

    /// <summary>
    /// Builds a snapshot array in the record's iteration order. ToString and ElemTraverser both
    /// read from it.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.ChangedEntities.Entry[] getAll() {
      elmevio.fileformat.types.erschema.ChangedEntities.Entry[] arr = new elmevio.fileformat.types.erschema.ChangedEntities.Entry[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        arr[i++] = new ChangedEntities.Entry(entry.key, ChangedEntities.castElem(entry.value));
      }
      return arr;
    }

    /// <summary>
    /// Returns the inner maps themselves, in iteration order, without their keys.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.ChangedAttributes[] getAllValues() {
      elmevio.fileformat.types.erschema.ChangedAttributes[] arr = new elmevio.fileformat.types.erschema.ChangedAttributes[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = ChangedEntities.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    /// <summary>
    /// A null key or null inner map fails the ensure check. Because stored values are never null,
    /// GetHashCode can hash every value without a null test.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.ChangedEntities put(string key, elmevio.fileformat.types.erschema.ChangedAttributes elem) {
      schema.runtime.err.SchemaException.ensure(elem != null && key != null);
      return new ChangedEntities(map.put(key, (object) elem));
    }

    public virtual elmevio.fileformat.types.erschema.ChangedEntities remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new ChangedEntities(map.removeKey(key));
    }

    public virtual int size() {
      return map.size();
    }

    /// <summary>
    /// Renders entries as "[k = v, ...]". Each inner map is printed through its own ToString, so
    /// one entry looks like "[e1 = [name = x]]".
    /// </summary>
    public override string ToString() {
      elmevio.fileformat.types.erschema.ChangedEntities.Entry[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        // The (object) cast selects the object overload of append, which prints the inner
        // ChangedAttributes through its ToString.
        buffer.append(new java.lang.StringBuffer().append(all[i].key).append(" = ").append((object) all[i].value).ToString());
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs (valueHash | ~keyHash) over all entries, starting from 1, so the result does not depend
    /// on iteration order. Example: EMPTY leaves h = 1.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = 1;
        java.util.Iterator iter = map.iterator();
        while (iter.hasNext()) {
          schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
          int keyHash = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
          object value = entry.value;
          // Values here are ChangedAttributes, never strings, so this takes the GetHashCode
          // branch. That hash is content-based, which makes equal nested maps give equal outer
          // hashes.
          int valueHash = value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
          h ^= valueHash | ~keyHash;
        }
        // A computed 0 is replaced by TYPE_HASH so the cache does not look empty and is not
        // recomputed on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsArray() {
      return true;
    }

    public override schema.runtime.accessors.traversers.ArrayTraverser schemaArrayTrav() {
      return new ChangedEntities.ElemTraverser(this);
    }

    public static ChangedEntities.Constr constructor() {
      return new ChangedEntities.Constr();
    }

    /// <summary>
    /// Holds the outer map built so far in constructed, starting from EMPTY. It is mutated by each
    /// EntryConstr and closed by ElemConstr.done, which sets isDone.
    /// </summary>
    public class Constr {
      private elmevio.fileformat.types.erschema.ChangedEntities constructed;

      private bool isDone;

      public Constr() {
        constructed = ChangedEntities.EMPTY;
        isDone = false;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ChangedEntities.Constr.ElemConstr(this);
      }

      /// <summary>
      /// Fails unless ElemConstr.done has run, then returns the accumulated map.
      /// </summary>
      public virtual ChangedEntities dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return constructed;
      }

      public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
        private elmevio.fileformat.types.erschema.ChangedEntities.Constr owner;

        /// <summary>
        /// Each outer element gets its own EntryConstr sharing this owner; once done has run, new
        /// elements are refused.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          return new ChangedEntities.Constr.EntryConstr(owner);
        }

        /// <summary>
        /// The ensure check allows only one call to done.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          owner.isDone = true;
        }

        public ElemConstr(ChangedEntities.Constr owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Builds one outer element, whose value is a whole ChangedAttributes built by its own nested
      /// Constr.
      /// </summary>
      public class EntryConstr : schema.runtime.accessors.constructors.DictExtKeyElemConstr {
        private elmevio.fileformat.types.erschema.ChangedEntities.Constr owner;

        private elmevio.fileformat.types.erschema.ChangedAttributes.Constr valueConstr;

        /// <summary>
        /// Opens the inner builder once and returns its untyped ElemConstr, so the caller fills the
        /// value as an array of string entries.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr entryConstr() {
          schema.runtime.err.SchemaException.ensure(valueConstr == null);
          valueConstr = elmevio.fileformat.types.erschema.ChangedAttributes.constructor();
          return valueConstr.asUntyped();
        }

        /// <summary>
        /// The inner builder's dispose fails unless its ElemConstr.done was already called. The
        /// finished inner map is then stored under the key through put.
        /// </summary>
        public override void done(string key) {
          schema.runtime.err.SchemaException.errN(valueConstr);
          owner.constructed = owner.constructed.put(key, valueConstr.dispose());
        }

        public EntryConstr(ChangedEntities.Constr owner) {
          this.owner = owner;
          valueConstr = null;
        }
      }
    }

    /// <summary>
    /// Walks a snapshot from getAll taken when the traverser is created; index is the position of
    /// the next entry to return.
    /// </summary>
    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
      private elmevio.fileformat.types.erschema.ChangedEntities.Entry[] all;

      private int index;

      /// <summary>
      /// Fails once every entry has been returned; otherwise advances index and returns the entry
      /// at the previous position.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser next() {
        schema.runtime.err.SchemaException.ensure(hasNext());
        index = index + 1;
        return new ChangedEntities.EntryTraverser(all[index - 1]);
      }

      public override bool hasNext() {
        return index < all.Length;
      }

      public ElemTraverser(ChangedEntities obj) {
        all = obj.getAll();
        index = 0;
      }
    }

    /// <summary>
    /// Presents one entry as a dictionary element with an external key.
    /// </summary>
    public class EntryTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
      private elmevio.fileformat.types.erschema.ChangedEntities.Entry entry;

      public override bool schemaIsDictExtKey() {
        return true;
      }

      public override schema.runtime.accessors.traversers.DictExtKeyElemTraverser schemaDictExtKeyTrav() {
        return new ChangedEntities.KeyTraverser(entry);
      }

      public EntryTraverser(ChangedEntities.Entry entry) {
        this.entry = entry;
      }
    }

    public class KeyTraverser : schema.runtime.accessors.traversers.DictExtKeyElemTraverser {
      private elmevio.fileformat.types.erschema.ChangedEntities.Entry entry;

      public override string getKey() {
        return entry.key;
      }

      /// <summary>
      /// Returns the inner ChangedAttributes directly, because it is itself a SchemaTraverser and
      /// needs no wrapper.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser getEntry() {
        return entry.value;
      }

      public KeyTraverser(ChangedEntities.Entry entry) {
        this.entry = entry;
      }
    }

    /// <summary>
    /// Key/value pair returned by tryGetEntry and getAll; value refers to the inner map stored in
    /// the record.
    /// </summary>
    public sealed class Entry {
      public readonly string key;

      public readonly elmevio.fileformat.types.erschema.ChangedAttributes value;

      public Entry(string key, elmevio.fileformat.types.erschema.ChangedAttributes value) {
        this.key = key;
        this.value = value;
      }
    }
  }
}
