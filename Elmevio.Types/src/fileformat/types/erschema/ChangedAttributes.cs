/*
 * Keeps a map from string keys to non-null string values in an ObjectRecord and exposes it to the
 * schema runtime for reading and for building. The map field is readonly, so put and remove return
 * a new ChangedAttributes that wraps the record returned by ObjectRecord.put or removeKey. Reading
 * starts at schemaArrayTrav and goes ElemTraverser → EntryTraverser → KeyTraverser →
 * ValueTraverser, so the map appears as an array of key/value dictionary elements. Building starts
 * at constructor and goes Constr.asUntyped → ElemConstr → one EntryConstr per element. Each
 * EntryConstr folds its key and string value into the Constr's shared result, and dispose returns
 * that result only after ElemConstr.done.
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
  /// Equality and hashing go by contents, not by identity, and the hash is computed on first use
  /// and cached.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ChangedAttributes : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Set once in the static constructor to MetaSchemaElmevioGrs.SCHEMA, the same object that
    /// ChangedEntities and DangerousFuncs use.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ChangedAttributes";

    static ChangedAttributes() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Shared empty instance, and the starting value of every Constr's result.
    /// </summary>
    public static readonly elmevio.fileformat.types.erschema.ChangedAttributes EMPTY = new ChangedAttributes();

    /// <summary>
    /// Used as the hash whenever the computed value is 0, because hash == 0 marks the cache as not
    /// yet filled.
    /// </summary>
    private const int TYPE_HASH = -1857399029;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    /// <summary>
    /// Cached result of GetHashCode; 0 means it has not been computed yet.
    /// </summary>
    private int hash;

    /// <summary>
    /// Each instance starts with hash 0, so it computes its own hash and never inherits one from
    /// the instance it was derived from.
    /// </summary>
    private ChangedAttributes(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    /// <summary>
    /// Wraps ObjectRecord.ZERO, giving a map with no entries.
    /// </summary>
    public ChangedAttributes() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    /// <summary>
    /// Compares by content. After the null and identity shortcuts, the sizes must match, and every
    /// entry of this map must have its key in obj with an equal string value. Example: {a=x}
    /// against {a=y} has equal sizes, tryGetEntry("a") finds y, and eqElem("x","y") is false, so
    /// the result is false.
    /// </summary>
    public virtual bool eq(ChangedAttributes obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Without this check, {a=x} would equal {a=x, b=y}, because the loop below only walks this
      // map's entries.
      if (map.size() != obj.map.size()) {
        return false;
      }
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        elmevio.fileformat.types.erschema.ChangedAttributes.Entry other = obj.tryGetEntry(entry.key);
        if (other == null || !ChangedAttributes.eqElem(ChangedAttributes.castElem(entry.value), other.value)) {
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Null equals only null; otherwise the strings are compared by content.
    /// </summary>
    private static bool eqElem(string o1, string o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && com.ms.vjsharp.lang.StringImpl.equals(o1, (object) o2);
    }

    /// <summary>
    /// Returns false for null and for any other type, because the `is` test fails for both.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is ChangedAttributes && eq((ChangedAttributes) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static string castElem(object obj) {
      return (string) obj;
    }

    public virtual string tryGet(string key) {
      return (string) map.get(key);
    }

    /// <summary>
    /// Checks hasKey first and returns null when the key is absent, so a missing key never reaches
    /// castElem.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.ChangedAttributes.Entry tryGetEntry(string key) {
      return hasKey(key) ? new ChangedAttributes.Entry(key, ChangedAttributes.castElem(map.get(key))) : null;
    }

    /// <summary>
    /// Builds a snapshot array in the record's iteration order, sized by map.size(). ToString and
    /// ElemTraverser both rely on this array.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.ChangedAttributes.Entry[] getAll() {
      elmevio.fileformat.types.erschema.ChangedAttributes.Entry[] arr = new elmevio.fileformat.types.erschema.ChangedAttributes.Entry[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        arr[i++] = new ChangedAttributes.Entry(entry.key, ChangedAttributes.castElem(entry.value));
      }
      return arr;
    }

    public virtual string[] getAllValues() {
      string[] arr = new string[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = ChangedAttributes.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    /// <summary>
    /// A null key or null value fails the ensure check. Because stored values are never null,
    /// GetHashCode can call GetHashCode on every value.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.ChangedAttributes put(string key, string elem) {
      schema.runtime.err.SchemaException.ensure(elem != null && key != null);
      return new ChangedAttributes(map.put(key, (object) elem));
    }

    /// <summary>
    /// The key must be non-null; the resulting map comes from ObjectRecord.removeKey.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.ChangedAttributes remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new ChangedAttributes(map.removeKey(key));
    }

    public virtual int size() {
      return map.size();
    }

    /// <summary>
    /// Renders entries as "[k1 = v1, k2 = v2]"; an empty map gives "[]".
    /// </summary>
    public override string ToString() {
      elmevio.fileformat.types.erschema.ChangedAttributes.Entry[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        buffer.append(new java.lang.StringBuffer().append(all[i].key).append(" = ").append(all[i].value).ToString());
        // Skips the separator after the last entry, because at that point i equals size() - 1.
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from 1 and XORs in (valueHash | ~keyHash) for each entry. XOR does not depend on
    /// order, so equal maps hash alike whatever order the record iterates in. Example: an empty map
    /// leaves h = 1, so EMPTY hashes to 1.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = 1;
        java.util.Iterator iter = map.iterator();
        while (iter.hasNext()) {
          schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
          int keyHash = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
          object value = entry.value;
          // Every stored value is a string, so values are hashed with the same StringImpl.hashCode
          // as the keys.
          int valueHash = value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
          h ^= valueHash | ~keyHash;
        }
        // A computed 0 is replaced by TYPE_HASH; otherwise the cache would look empty and the hash
        // would be recomputed on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Makes the traversal runtime walk this map as an array through schemaArrayTrav.
    /// </summary>
    public override bool schemaIsArray() {
      return true;
    }

    public override schema.runtime.accessors.traversers.ArrayTraverser schemaArrayTrav() {
      return new ChangedAttributes.ElemTraverser(this);
    }

    public static ChangedAttributes.Constr constructor() {
      return new ChangedAttributes.Constr();
    }

    /// <summary>
    /// Holds the map built so far in constructed, starting from EMPTY. ElemConstr and every
    /// EntryConstr mutate this shared state. isDone is set by ElemConstr.done and must be true
    /// before dispose.
    /// </summary>
    public class Constr {
      private elmevio.fileformat.types.erschema.ChangedAttributes constructed;

      private bool isDone;

      public Constr() {
        constructed = ChangedAttributes.EMPTY;
        isDone = false;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ChangedAttributes.Constr.ElemConstr(this);
      }

      /// <summary>
      /// Fails unless ElemConstr.done has run, then returns the accumulated map.
      /// </summary>
      public virtual ChangedAttributes dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return constructed;
      }

      public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
        private elmevio.fileformat.types.erschema.ChangedAttributes.Constr owner;

        /// <summary>
        /// Each array element gets its own EntryConstr tied to the same owner; once done has run,
        /// new elements are refused.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          return new ChangedAttributes.Constr.EntryConstr(owner);
        }

        /// <summary>
        /// The ensure check allows only one call to done.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          owner.isDone = true;
        }

        public ElemConstr(ChangedAttributes.Constr owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Builds one dictionary element. entryConstr hands out a single string value builder, and
      /// done(key) stores the built value under the key in the owner's map.
      /// </summary>
      public class EntryConstr : schema.runtime.accessors.constructors.DictExtKeyElemConstr {
        private elmevio.fileformat.types.erschema.ChangedAttributes.Constr owner;

        private schema.runtime.accessors.constructors.SimpleConstr valueConstr;

        /// <summary>
        /// The ensure check allows only one value builder per entry.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr entryConstr() {
          schema.runtime.err.SchemaException.ensure(valueConstr == null);
          valueConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
          return valueConstr;
        }

        /// <summary>
        /// Reads the built value as a string and replaces owner.constructed with the map returned
        /// by put, so entries are added in the order their done calls arrive.
        /// </summary>
        public override void done(string key) {
          schema.runtime.err.SchemaException.errN(valueConstr);
          owner.constructed = owner.constructed.put(key, valueConstr.dispose().asString());
        }

        public EntryConstr(ChangedAttributes.Constr owner) {
          this.owner = owner;
          valueConstr = null;
        }
      }
    }

    /// <summary>
    /// Walks a snapshot of the entries taken by getAll when the traverser is created; index is the
    /// position of the next entry to return.
    /// </summary>
    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
      private elmevio.fileformat.types.erschema.ChangedAttributes.Entry[] all;

      private int index;

      /// <summary>
      /// Fails once every entry has been returned; otherwise advances index and returns the entry
      /// at the previous position.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser next() {
        schema.runtime.err.SchemaException.ensure(hasNext());
        index = index + 1;
        return new ChangedAttributes.EntryTraverser(all[index - 1]);
      }

      public override bool hasNext() {
        return index < all.Length;
      }

      public ElemTraverser(ChangedAttributes obj) {
        all = obj.getAll();
        index = 0;
      }
    }

    /// <summary>
    /// Presents one entry as a dictionary element with an external key.
    /// </summary>
    public class EntryTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
      private elmevio.fileformat.types.erschema.ChangedAttributes.Entry entry;

      public override bool schemaIsDictExtKey() {
        return true;
      }

      public override schema.runtime.accessors.traversers.DictExtKeyElemTraverser schemaDictExtKeyTrav() {
        return new ChangedAttributes.KeyTraverser(entry);
      }

      public EntryTraverser(ChangedAttributes.Entry entry) {
        this.entry = entry;
      }
    }

    public class KeyTraverser : schema.runtime.accessors.traversers.DictExtKeyElemTraverser {
      private elmevio.fileformat.types.erschema.ChangedAttributes.Entry entry;

      public override string getKey() {
        return entry.key;
      }

      /// <summary>
      /// Builds a fresh string SimpleVal wrapped in a new ValueTraverser on each call.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser getEntry() {
        return new ChangedAttributes.ValueTraverser(schema.runtime.accessors.types.SimpleVal.createString(entry.value));
      }

      public KeyTraverser(ChangedAttributes.Entry entry) {
        this.entry = entry;
      }
    }

    /// <summary>
    /// Leaf node that reports a simple value.
    /// </summary>
    public class ValueTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
      private schema.runtime.accessors.types.SimpleVal val;

      public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
        return val;
      }

      public override bool schemaIsSimple() {
        return true;
      }

      public ValueTraverser(schema.runtime.accessors.types.SimpleVal val) {
        this.val = val;
      }
    }

    /// <summary>
    /// Key/value pair returned by tryGetEntry and getAll; it holds no link back to the map.
    /// </summary>
    public sealed class Entry {
      public readonly string key;

      public readonly string value;

      public Entry(string key, string value) {
        this.key = key;
        this.value = value;
      }
    }
  }
}
