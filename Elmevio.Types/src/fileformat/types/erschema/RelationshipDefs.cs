/*
 * Immutable string-keyed dictionary of Relationship values, stored in an ObjectRecord. put and
 * remove each wrap the record they return in a new instance and leave the receiver unchanged.
 * Equality and hashing ignore entry order: eq compares sizes and then looks up every key of this
 * map in the other, and the hash XORs one term per entry. To the schema runtime the dictionary
 * appears as an array of key/value entries. ElemTraverser walks a snapshot taken from getAll.
 * Constr starts from EMPTY, adds one entry per EntryConstr.done, and is sealed by ElemConstr.done.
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
  public class RelationshipDefs : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RelationshipDefs";

    static RelationshipDefs() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Shared empty instance over ObjectRecord.ZERO, and the starting point for every Constr.
    /// </summary>
    public static readonly elmevio.fileformat.types.erschema.RelationshipDefs EMPTY = new RelationshipDefs();

    private const int TYPE_HASH = 1848856454;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    /// <summary>
    /// Lazily computed hash, where 0 means not yet computed.
    /// </summary>
    private int hash;

    private RelationshipDefs(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    public RelationshipDefs() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    /// <summary>
    /// If the sizes are equal and every key of this map is found in obj with an equal value, the
    /// key sets must match, so the reverse direction is not checked.
    /// </summary>
    public virtual bool eq(RelationshipDefs obj) {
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
        elmevio.fileformat.types.erschema.RelationshipDefs.Entry other = obj.tryGetEntry(entry.key);
        if (other == null || !RelationshipDefs.eqElem(RelationshipDefs.castElem(entry.value), other.value)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(elmevio.fileformat.types.erschema.Relationship o1, elmevio.fileformat.types.erschema.Relationship o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is RelationshipDefs && eq((RelationshipDefs) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.fileformat.types.erschema.Relationship castElem(object obj) {
      return (elmevio.fileformat.types.erschema.Relationship) obj;
    }

    public virtual elmevio.fileformat.types.erschema.Relationship tryGet(string key) {
      return (elmevio.fileformat.types.erschema.Relationship) map.get(key);
    }

    /// <summary>
    /// Returns null when the key is absent. Otherwise it pairs the key with its value in a new
    /// Entry.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.RelationshipDefs.Entry tryGetEntry(string key) {
      return hasKey(key) ? new RelationshipDefs.Entry(key, RelationshipDefs.castElem(map.get(key))) : null;
    }

    /// <summary>
    /// The array is sized from size() and filled in the record's iteration order; getAllValues uses
    /// the same order.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.RelationshipDefs.Entry[] getAll() {
      elmevio.fileformat.types.erschema.RelationshipDefs.Entry[] arr = new elmevio.fileformat.types.erschema.RelationshipDefs.Entry[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        arr[i++] = new RelationshipDefs.Entry(entry.key, RelationshipDefs.castElem(entry.value));
      }
      return arr;
    }

    public virtual elmevio.fileformat.types.erschema.Relationship[] getAllValues() {
      elmevio.fileformat.types.erschema.Relationship[] arr = new elmevio.fileformat.types.erschema.Relationship[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = RelationshipDefs.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    /// <summary>
    /// Both key and value must be non-null. The record returned by put becomes a new
    /// RelationshipDefs, and this instance keeps its old contents.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.RelationshipDefs put(string key, elmevio.fileformat.types.erschema.Relationship elem) {
      schema.runtime.err.SchemaException.ensure(elem != null && key != null);
      return new RelationshipDefs(map.put(key, (object) elem));
    }

    public virtual elmevio.fileformat.types.erschema.RelationshipDefs remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new RelationshipDefs(map.removeKey(key));
    }

    public virtual int size() {
      return map.size();
    }

    public override string ToString() {
      elmevio.fileformat.types.erschema.RelationshipDefs.Entry[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        buffer.append(new java.lang.StringBuffer().append(all[i].key).append(" = ").append((object) all[i].value).ToString());
        // A separator goes only between entries; two entries print as [a = {...}, b = {...}].
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from 1 and XORs in valueHash | ~keyHash for each entry. Because XOR is
    /// order-independent, iteration order does not affect the result. An empty map gives 1, and a
    /// zero total is stored as TYPE_HASH so that 0 keeps meaning "not computed".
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

    public override bool schemaIsArray() {
      return true;
    }

    public override schema.runtime.accessors.traversers.ArrayTraverser schemaArrayTrav() {
      return new RelationshipDefs.ElemTraverser(this);
    }

    public static RelationshipDefs.Constr constructor() {
      return new RelationshipDefs.Constr();
    }

    public class Constr {
      /// <summary>
      /// Replaced by the result of put after each finished entry. Because each put returns a new
      /// instance, only this reference changes.
      /// </summary>
      private elmevio.fileformat.types.erschema.RelationshipDefs constructed;

      private bool isDone;

      public Constr() {
        constructed = RelationshipDefs.EMPTY;
        isDone = false;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RelationshipDefs.Constr.ElemConstr(this);
      }

      public virtual RelationshipDefs dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return constructed;
      }

      public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
        private elmevio.fileformat.types.erschema.RelationshipDefs.Constr owner;

        /// <summary>
        /// Each element gets its own EntryConstr bound to this builder, and new elements are
        /// refused once done has been called.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          return new RelationshipDefs.Constr.EntryConstr(owner);
        }

        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          owner.isDone = true;
        }

        public ElemConstr(RelationshipDefs.Constr owner) {
          this.owner = owner;
        }
      }

      public class EntryConstr : schema.runtime.accessors.constructors.DictExtKeyElemConstr {
        private elmevio.fileformat.types.erschema.RelationshipDefs.Constr owner;

        private elmevio.fileformat.types.erschema.Relationship.Constr valueConstr;

        /// <summary>
        /// Allowed once per entry; a second call fails because valueConstr is already set.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr entryConstr() {
          schema.runtime.err.SchemaException.ensure(valueConstr == null);
          valueConstr = elmevio.fileformat.types.erschema.Relationship.constructor();
          return valueConstr.asUntyped();
        }

        /// <summary>
        /// The key arrives only here, after the value has been built. The finished Relationship is
        /// disposed and then added to the owner under that key.
        /// </summary>
        public override void done(string key) {
          schema.runtime.err.SchemaException.errN(valueConstr);
          owner.constructed = owner.constructed.put(key, valueConstr.dispose());
        }

        public EntryConstr(RelationshipDefs.Constr owner) {
          this.owner = owner;
          valueConstr = null;
        }
      }
    }

    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
      private elmevio.fileformat.types.erschema.RelationshipDefs.Entry[] all;

      private int index;

      /// <summary>
      /// index is advanced before the read, so all[index - 1] is the element for this call. Calling
      /// past the end fails the hasNext check.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser next() {
        schema.runtime.err.SchemaException.ensure(hasNext());
        index = index + 1;
        return new RelationshipDefs.EntryTraverser(all[index - 1]);
      }

      public override bool hasNext() {
        return index < all.Length;
      }

      /// <summary>
      /// Takes the entries once at construction, so the traversal reflects the dictionary at that
      /// moment.
      /// </summary>
      public ElemTraverser(RelationshipDefs obj) {
        all = obj.getAll();
        index = 0;
      }
    }

    /// <summary>
    /// Marks each array element as a dictionary entry with an external key, whose key and value are
    /// read through KeyTraverser.
    /// </summary>
    public class EntryTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
      private elmevio.fileformat.types.erschema.RelationshipDefs.Entry entry;

      public override bool schemaIsDictExtKey() {
        return true;
      }

      public override schema.runtime.accessors.traversers.DictExtKeyElemTraverser schemaDictExtKeyTrav() {
        return new RelationshipDefs.KeyTraverser(entry);
      }

      public EntryTraverser(RelationshipDefs.Entry entry) {
        this.entry = entry;
      }
    }

    public class KeyTraverser : schema.runtime.accessors.traversers.DictExtKeyElemTraverser {
      private elmevio.fileformat.types.erschema.RelationshipDefs.Entry entry;

      public override string getKey() {
        return entry.key;
      }

      public override schema.runtime.accessors.traversers.SchemaTraverser getEntry() {
        return entry.value;
      }

      public KeyTraverser(RelationshipDefs.Entry entry) {
        this.entry = entry;
      }
    }

    public sealed class Entry {
      public readonly string key;

      public readonly elmevio.fileformat.types.erschema.Relationship value;

      public Entry(string key, elmevio.fileformat.types.erschema.Relationship value) {
        this.key = key;
        this.value = value;
      }
    }
  }
}
