/*
 * An immutable string-keyed dictionary of NamedExpr values built on ObjectRecord. Each put or
 * remove wraps the record returned by the underlying map operation in a new NewExprDict, so
 * callers must use the returned dictionary. Lookups either return the raw value (tryGet) or wrap
 * key and value in the nested Entry class, and getAll and getAllValues copy everything into arrays
 * in the record's iteration order. Equality is by content, comparing sizes first and then each
 * key's value through NamedExpr.eq. The hash is an order-independent XOR over the entries, cached
 * after first use.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.manip.impl.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class NewExprDict : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared instance built by the parameterless constructor over ObjectRecord.ZERO, usable as the
    /// start of a chain of put calls.
    /// </summary>
    public static readonly elmevio.manip.impl.types.NewExprDict EMPTY = new NewExprDict();

    private const int TYPE_HASH = 999967979;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    private int hash;

    private NewExprDict(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    public NewExprDict() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public virtual bool eq(NewExprDict obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Checking sizes first lets the loop below only look up this dictionary's keys in obj: with
      // equal counts, and every key found with an equal value, the two key sets must match.
      if (map.size() != obj.map.size()) {
        return false;
      }
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        // tryGetEntry returns null when obj lacks the key, which ends the comparison as unequal.
        elmevio.manip.impl.types.NewExprDict.Entry other = obj.tryGetEntry(entry.key);
        if (other == null || !NewExprDict.eqElem(NewExprDict.castElem(entry.value), other.value)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(NamedExpr o1, NamedExpr o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is NewExprDict && eq((NewExprDict) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static NamedExpr castElem(object obj) {
      return (NamedExpr) obj;
    }

    public virtual NamedExpr tryGet(string key) {
      return (NamedExpr) map.get(key);
    }

    public virtual elmevio.manip.impl.types.NewExprDict.Entry tryGetEntry(string key) {
      // hasKey is checked first, so a missing key gives a null Entry rather than an Entry holding
      // a null value.
      return hasKey(key) ? new NewExprDict.Entry(key, NewExprDict.castElem(map.get(key))) : null;
    }

    public virtual elmevio.manip.impl.types.NewExprDict.Entry[] getAll() {
      elmevio.manip.impl.types.NewExprDict.Entry[] arr = new elmevio.manip.impl.types.NewExprDict.Entry[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        arr[i++] = new NewExprDict.Entry(entry.key, NewExprDict.castElem(entry.value));
      }
      return arr;
    }

    public virtual NamedExpr[] getAllValues() {
      NamedExpr[] arr = new NamedExpr[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = NewExprDict.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual elmevio.manip.impl.types.NewExprDict put(string key, NamedExpr elem) {
      // Both key and value must be non-null, so no value stored through put is ever null.
      schema.runtime.err.SchemaException.ensure(elem != null && key != null);
      return new NewExprDict(map.put(key, (object) elem));
    }

    public virtual elmevio.manip.impl.types.NewExprDict remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new NewExprDict(map.removeKey(key));
    }

    public virtual int size() {
      return map.size();
    }

    public override string ToString() {
      elmevio.manip.impl.types.NewExprDict.Entry[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        buffer.append(new java.lang.StringBuffer().append(all[i].key).append(" = ").append((object) all[i].value).ToString());
        // The separator goes after every entry but the last: with three entries, after indices 0
        // and 1.
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    /// <summary>
    /// Each entry contributes valueHash | ~keyHash, and XOR makes the total independent of
    /// iteration order. An empty dictionary keeps the starting value 1. A zero result is replaced
    /// by TYPE_HASH so the hash == 0 cache check stays valid.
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

    public sealed class Entry {
      public readonly string key;

      public readonly NamedExpr value;

      public Entry(string key, NamedExpr value) {
        this.key = key;
        this.value = value;
      }
    }
  }
}
