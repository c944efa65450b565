/*
 * Combines an EnumValues list with an EnumDefault into one immutable enum-format value. create and
 * both setters fail through SchemaException.ensure on null and return fresh instances. Equality
 * compares values first and the default second, through their eq methods. GetHashCode builds the
 * hash once from both parts and caches it.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EnumFormat : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 183029880;

    /// <summary>
    /// Zero marks the cache as empty.
    /// </summary>
    private int hash;

    private readonly elmevio.ufn.intf.types.EnumValues values;

    private readonly elmevio.ufn.intf.types.EnumDefault defaultValue;

    /// <summary>
    /// No validation here; create and the setters check for null first.
    /// </summary>
    private EnumFormat(elmevio.ufn.intf.types.EnumValues values, elmevio.ufn.intf.types.EnumDefault defaultValue) {
      hash = 0;
      this.values = values;
      this.defaultValue = defaultValue;
    }

    public static elmevio.ufn.intf.types.EnumFormat create(elmevio.ufn.intf.types.EnumValues values, elmevio.ufn.intf.types.EnumDefault defaultValue) {
      schema.runtime.err.SchemaException.ensure(values != null);
      schema.runtime.err.SchemaException.ensure(defaultValue != null);
      return new EnumFormat(values, defaultValue);
    }

    public virtual elmevio.ufn.intf.types.EnumValues getValues() {
      return values;
    }

    public virtual elmevio.ufn.intf.types.EnumDefault getDefaultValue() {
      return defaultValue;
    }

    /// <summary>
    /// Returns a copy with new values and the same default. This instance is unchanged.
    /// </summary>
    public virtual elmevio.ufn.intf.types.EnumFormat setValues(elmevio.ufn.intf.types.EnumValues values) {
      schema.runtime.err.SchemaException.ensure(values != null);
      return new EnumFormat(values, defaultValue);
    }

    public virtual elmevio.ufn.intf.types.EnumFormat setDefaultValue(elmevio.ufn.intf.types.EnumDefault defaultValue) {
      schema.runtime.err.SchemaException.ensure(defaultValue != null);
      return new EnumFormat(values, defaultValue);
    }

    public override bool Equals(object obj) {
      return obj is EnumFormat && eq((EnumFormat) obj);
    }

    /// <summary>
    /// Reference identity returns true early. Otherwise values is compared before defaultValue,
    /// stopping at the first mismatch.
    /// </summary>
    public virtual bool eq(EnumFormat obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqValues(this, obj) && eqDefaultValue(this, obj);
    }

    /// <summary>
    /// EnumValues.eq decides equality for non-null lists, and null equals only null.
    /// </summary>
    private static bool eqValues(elmevio.ufn.intf.types.EnumFormat o1, elmevio.ufn.intf.types.EnumFormat o2) {
      elmevio.ufn.intf.types.EnumValues values1 = o1.getValues();
      elmevio.ufn.intf.types.EnumValues values2 = o2.getValues();
      if (values1 == null) {
        return values2 == null;
      }
      return values2 != null && values1.eq(values2);
    }

    /// <summary>
    /// Delegates to EnumDefault.eq, which needs matching tags and equal strings.
    /// </summary>
    private static bool eqDefaultValue(elmevio.ufn.intf.types.EnumFormat o1, elmevio.ufn.intf.types.EnumFormat o2) {
      elmevio.ufn.intf.types.EnumDefault defaultValue1 = o1.getDefaultValue();
      elmevio.ufn.intf.types.EnumDefault defaultValue2 = o2.getDefaultValue();
      if (defaultValue1 == null) {
        return defaultValue2 == null;
      }
      return defaultValue2 != null && defaultValue1.eq(defaultValue2);
    }

    /// <summary>
    /// Prints {values=..., defaultValue=...}. A none default shows as none and a value default as
    /// value(...).
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("values=");
      buffer.append((object) getValues());
      buffer.append(", ");
      buffer.append("defaultValue=");
      buffer.append((object) getDefaultValue());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs TYPE_HASH with each part's hash plus a constant. Both parts are dereferenced directly,
    /// because create and the setters exclude null.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= values.GetHashCode() + 2146690674;
        h ^= defaultValue.GetHashCode() + 907843840;
        // Zero is replaced by TYPE_HASH so a computed hash never looks uncomputed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
