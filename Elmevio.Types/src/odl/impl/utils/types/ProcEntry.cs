/*
 * Immutable record pairing a non-null string key with an isRetTable flag; it is the element type
 * ProcDict stores under that key. The setters return new instances with one field changed. The
 * hash is computed lazily and cached in a field where zero means not yet computed.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl.impl.utils.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ProcEntry : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 879508124;

    private int hash;

    private readonly string key;

    private readonly bool isRetTable;

    /// <summary>
    /// Private so that instances come only through create and the setters, which check the key for
    /// null first.
    /// </summary>
    private ProcEntry(string key, bool isRetTable) {
      hash = 0;
      this.key = key;
      this.isRetTable = isRetTable;
    }

    public static elmevio.odl.impl.utils.types.ProcEntry create(string key, bool isRetTable) {
      schema.runtime.err.SchemaException.ensure(key != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new ProcEntry(key, isRetTable);
    }

    public virtual string getKey() {
      return key;
    }

    public virtual bool getIsRetTable() {
      return isRetTable;
    }

    public virtual elmevio.odl.impl.utils.types.ProcEntry setKey(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new ProcEntry(key, isRetTable);
    }

    public virtual elmevio.odl.impl.utils.types.ProcEntry setIsRetTable(bool isRetTable) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ProcEntry(key, isRetTable);
    }

    public override bool Equals(object obj) {
      return obj is ProcEntry && eq((ProcEntry) obj);
    }

    public virtual bool eq(ProcEntry obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Both the key text and the flag must match; reference equality is a shortcut for the same
      // instance.
      return eqKey(this, obj) && eqIsRetTable(this, obj);
    }

    private static bool eqKey(elmevio.odl.impl.utils.types.ProcEntry o1, elmevio.odl.impl.utils.types.ProcEntry o2) {
      string key1 = o1.getKey();
      string key2 = o2.getKey();
      if (key1 == null) {
        return key2 == null;
      }
      // Keys compare by content, not by reference.
      return key2 != null && com.ms.vjsharp.lang.StringImpl.equals(key1, (object) key2);
    }

    private static bool eqIsRetTable(elmevio.odl.impl.utils.types.ProcEntry o1, elmevio.odl.impl.utils.types.ProcEntry o2) {
      return o1.getIsRetTable() == o2.getIsRetTable();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("key=");
      // Produces text such as {key=p1, isRetTable=true}, which ProcDict.ToString joins inside
      // brackets.
      buffer.append(getKey());
      buffer.append(", ");
      buffer.append("isRetTable=");
      buffer.append(getIsRetTable());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each field is mixed in by XOR with its own offset. The flag picks one of two different
        // constants, so entries that differ only in isRetTable hash differently.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(key) + 1227380495;
        h ^= !isRetTable ? -1069258824 : 1069258823;
        // A computed zero is replaced by TYPE_HASH so the cache test above stays valid.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
