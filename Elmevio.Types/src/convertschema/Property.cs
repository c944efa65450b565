/*
 * Holds an immutable name together with a list of property values, both required to be non-null by
 * create and by the setters. A setter returns a new Property that keeps the other field, leaving
 * the receiver unchanged. Equality matches the name by string content and the values through
 * PropertyValues.eq. The hash is computed from both once and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.convertschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Property : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -928497163;

    /// <summary>
    /// Zero marks the hash as not computed.
    /// </summary>
    private int hash;

    private readonly string name;

    private readonly elmevio.convertschema.PropertyValues values;

    private Property(string name, elmevio.convertschema.PropertyValues values) {
      hash = 0;
      this.name = name;
      this.values = values;
    }

    public static elmevio.convertschema.Property create(string name, elmevio.convertschema.PropertyValues values) {
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(values != null);
      return new Property(name, values);
    }

    public virtual string getName() {
      return name;
    }

    public virtual elmevio.convertschema.PropertyValues getValues() {
      return values;
    }

    /// <summary>
    /// Returns a renamed copy that shares this property's values.
    /// </summary>
    public virtual elmevio.convertschema.Property setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new Property(name, values);
    }

    public virtual elmevio.convertschema.Property setValues(elmevio.convertschema.PropertyValues values) {
      schema.runtime.err.SchemaException.ensure(values != null);
      return new Property(name, values);
    }

    public override bool Equals(object obj) {
      return obj is Property && eq((Property) obj);
    }

    /// <summary>
    /// The same reference gives true and null gives false; otherwise the name is compared before
    /// the values, and the first mismatch ends the check.
    /// </summary>
    public virtual bool eq(Property obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqName(this, obj) && eqValues(this, obj);
    }

    /// <summary>
    /// Matches names by content through StringImpl.equals; the null branches treat two nulls as
    /// equal.
    /// </summary>
    private static bool eqName(elmevio.convertschema.Property o1, elmevio.convertschema.Property o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    private static bool eqValues(elmevio.convertschema.Property o1, elmevio.convertschema.Property o2) {
      elmevio.convertschema.PropertyValues values1 = o1.getValues();
      elmevio.convertschema.PropertyValues values2 = o2.getValues();
      if (values1 == null) {
        return values2 == null;
      }
      return values2 != null && values1.eq(values2);
    }

    /// <summary>
    /// Gives {name=..., values=[...]}, with the values printed by PropertyValues as a bracketed
    /// list.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append(", ");
      buffer.append("values=");
      buffer.append((object) getValues());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Hashes the name with StringImpl.hashCode and the values with their own GetHashCode, adds a
    /// fixed offset to each and XORs both into TYPE_HASH. A zero result is stored as TYPE_HASH
    /// instead.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        h ^= values.GetHashCode() + 2146690674;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
