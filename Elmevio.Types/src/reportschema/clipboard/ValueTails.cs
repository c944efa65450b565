/*
 * Immutable dictionary from string keys to ValueTail values, backed by an ObjectRecord. put and
 * remove return new instances and leave the receiver as it was. Equality compares sizes and then
 * looks up every key of one map in the other; the hash is combined with XOR, so it does not depend
 * on iteration order. For the schema runtime the dictionary appears as an array of entries with
 * external string keys. ElemTraverser walks the entries from getAll, and Constr rebuilds a
 * dictionary by putting one entry at a time, starting from EMPTY.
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
  public class ValueTails : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ValueTails";

    static ValueTails() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    /// <summary>
    /// Shared empty dictionary; each Constr starts from it.
    /// </summary>
    public static readonly elmevio.reportschema.clipboard.ValueTails EMPTY = new ValueTails();

    private const int TYPE_HASH = -268898478;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    /// <summary>
    /// Cached hash, 0 while not yet computed.
    /// </summary>
    private int hash;

    private ValueTails(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    public ValueTails() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    /// <summary>
    /// After a reference check and a size check, each entry here must be found in obj under the
    /// same key with an equal value.
    /// </summary>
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

    /// <summary>
    /// Casts whatever map.get returns without checking the key first; tryGetEntry checks hasKey and
    /// gives null for an absent key.
    /// </summary>
    public virtual elmevio.reportschema.clipboard.ValueTail tryGet(string key) {
      return (elmevio.reportschema.clipboard.ValueTail) map.get(key);
    }

    public virtual elmevio.reportschema.clipboard.ValueTails.Entry tryGetEntry(string key) {
      return hasKey(key) ? new ValueTails.Entry(key, ValueTails.castElem(map.get(key))) : null;
    }

    /// <summary>
    /// Entries come out in the map's iteration order; the array is sized from size() and filled by
    /// the same iterator.
    /// </summary>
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

    /// <summary>
    /// Both key and value must be non-null; the result is a new dictionary over the updated record.
    /// </summary>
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

    /// <summary>
    /// Formats as [key = value, key = value], with a separator after every entry but the last.
    /// </summary>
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

    /// <summary>
    /// Each entry is folded in as valueHash | ~keyHash by XOR. XOR does not depend on order, so
    /// equal maps hash alike whatever order they iterate in. The start value is 1, so an empty
    /// dictionary hashes to 1; only a combined result of 0 is replaced by TYPE_HASH, keeping the 0
    /// cache marker meaningful.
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
      return new ValueTails.ElemTraverser(this);
    }

    public static ValueTails.Constr constructor() {
      return new ValueTails.Constr();
    }

    /// <summary>
    /// Builds a dictionary from runtime calls. asUntyped gives an ElemConstr, and each
    /// nextElemConstr gives an EntryConstr for one key/value pair. dispose returns the accumulated
    /// dictionary once done has been called.
    /// </summary>
    public class Constr {
      private elmevio.reportschema.clipboard.ValueTails constructed;

      private bool isDone;

      public Constr() {
        constructed = ValueTails.EMPTY;
        isDone = false;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ValueTails.Constr.ElemConstr(this);
      }

      public virtual ValueTails dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return constructed;
      }

      public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
        private elmevio.reportschema.clipboard.ValueTails.Constr owner;

        /// <summary>
        /// New entries are refused once done has been called.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          return new ValueTails.Constr.EntryConstr(owner);
        }

        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          owner.isDone = true;
        }

        public ElemConstr(ValueTails.Constr owner) {
          this.owner = owner;
        }
      }

      public class EntryConstr : schema.runtime.accessors.constructors.DictExtKeyElemConstr {
        private elmevio.reportschema.clipboard.ValueTails.Constr owner;

        private elmevio.reportschema.clipboard.ValueTail.Constr valueConstr;

        /// <summary>
        /// Hands out the value constructor, and only once per entry.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr entryConstr() {
          schema.runtime.err.SchemaException.ensure(valueConstr == null);
          valueConstr = elmevio.reportschema.clipboard.ValueTail.constructor();
          return valueConstr.asUntyped();
        }

        /// <summary>
        /// The value constructor must have been requested first. Its result is put under the given
        /// key, and the owner's dictionary is replaced by the new one that put returns.
        /// </summary>
        public override void done(string key) {
          schema.runtime.err.SchemaException.errN(valueConstr);
          owner.constructed = owner.constructed.put(key, valueConstr.dispose());
        }

        public EntryConstr(ValueTails.Constr owner) {
          this.owner = owner;
          valueConstr = null;
        }
      }
    }

    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
      /// <summary>
      /// Entries captured once, when the traverser is created.
      /// </summary>
      private elmevio.reportschema.clipboard.ValueTails.Entry[] all;

      private int index;

      /// <summary>
      /// Advances first, then returns the entry at the previous index; for example, the first call
      /// moves index to 1 and returns all[0].
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser next() {
        schema.runtime.err.SchemaException.ensure(hasNext());
        index = index + 1;
        return new ValueTails.EntryTraverser(all[index - 1]);
      }

      public override bool hasNext() {
        return index < all.Length;
      }

      public ElemTraverser(ValueTails obj) {
        all = obj.getAll();
        index = 0;
      }
    }

    public class EntryTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
      private elmevio.reportschema.clipboard.ValueTails.Entry entry;

      public override bool schemaIsDictExtKey() {
        return true;
      }

      public override schema.runtime.accessors.traversers.DictExtKeyElemTraverser schemaDictExtKeyTrav() {
        return new ValueTails.KeyTraverser(entry);
      }

      public EntryTraverser(ValueTails.Entry entry) {
        this.entry = entry;
      }
    }

    /// <summary>
    /// Exposes one entry as its string key plus its ValueTail value, which is itself a
    /// SchemaTraverser.
    /// </summary>
    public class KeyTraverser : schema.runtime.accessors.traversers.DictExtKeyElemTraverser {
      private elmevio.reportschema.clipboard.ValueTails.Entry entry;

      public override string getKey() {
        return entry.key;
      }

      public override schema.runtime.accessors.traversers.SchemaTraverser getEntry() {
        return entry.value;
      }

      public KeyTraverser(ValueTails.Entry entry) {
        this.entry = entry;
      }
    }

    /// <summary>
    /// Key/value pair used by getAll, tryGetEntry and the traversers.
    /// </summary>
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
