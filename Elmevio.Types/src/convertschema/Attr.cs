/*
 * Immutable name and value pair of strings. Both must be non-null under create, setName and
 * setValue, which are the only callers of the private constructor. The setters return a new Attr
 * rather than changing this one. Equality compares both strings with StringImpl.equals, and
 * GetHashCode XORs their StringImpl hashes, each offset by a constant, into TYPE_HASH and caches
 * the result.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.convertschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Attr : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 2051601;

    /// <summary>
    /// Cache for GetHashCode; the fields are readonly, so the value computed once stays valid for
    /// the object's life.
    /// </summary>
    private int hash;

    private readonly string name;

    private readonly string value;

    private Attr(string name, string value) {
      hash = 0;
      this.name = name;
      this.value = value;
    }

    public static elmevio.convertschema.Attr create(string name, string value) {
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(value != null);
      return new Attr(name, value);
    }

    public virtual string getName() {
      return name;
    }

    public virtual string getValue() {
      return value;
    }

    /// <summary>
    /// Builds a fresh Attr with the new name and the current value; callers must keep the returned
    /// object, since the receiver is unchanged.
    /// </summary>
    public virtual elmevio.convertschema.Attr setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new Attr(name, value);
    }

    public virtual elmevio.convertschema.Attr setValue(string value) {
      schema.runtime.err.SchemaException.ensure(value != null);
      return new Attr(name, value);
    }

    public override bool Equals(object obj) {
      return obj is Attr && eq((Attr) obj);
    }

    /// <summary>
    /// Null gives false and the same reference gives true before the two fields are compared.
    /// </summary>
    public virtual bool eq(Attr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqName(this, obj) && eqValue(this, obj);
    }

    private static bool eqName(elmevio.convertschema.Attr o1, elmevio.convertschema.Attr o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    private static bool eqValue(elmevio.convertschema.Attr o1, elmevio.convertschema.Attr o2) {
      string value1 = o1.getValue();
      string value2 = o2.getValue();
      if (value1 == null) {
        return value2 == null;
      }
      return value2 != null && com.ms.vjsharp.lang.StringImpl.equals(value1, (object) value2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append(", ");
      buffer.append("value=");
      buffer.append(getValue());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(value) + -1593319903;
        // 0 is reserved for not yet computed, so a combined hash of 0 is stored as TYPE_HASH.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
