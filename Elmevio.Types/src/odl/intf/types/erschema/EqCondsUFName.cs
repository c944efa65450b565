/*
 * Immutable pair of optional strings, either of which may be null, with setters that return new
 * copies and a hash that is computed once and cached. Equality compares each field so that null
 * matches only null and non-null strings are compared by content.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EqCondsUFName : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 876786977;

    /// <summary>
    /// Cached hash; 0 means not yet computed, which is why GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly string col1UFName;

    private readonly string col2UFName;

    private EqCondsUFName(string col1UFName, string col2UFName) {
      hash = 0;
      this.col1UFName = col1UFName;
      this.col2UFName = col2UFName;
    }

    public static elmevio.odl.intf.types.erschema.EqCondsUFName create(string col1UFNameOrNull, string col2UFNameOrNull) {
      return new EqCondsUFName(col1UFNameOrNull, col2UFNameOrNull);
    }

    public virtual string tryGetCol1UFName() {
      return col1UFName;
    }

    public virtual string tryGetCol2UFName() {
      return col2UFName;
    }

    public virtual elmevio.odl.intf.types.erschema.EqCondsUFName setCol1UFName(string col1UFNameOrNull) {
      return new EqCondsUFName(col1UFNameOrNull, col2UFName);
    }

    public virtual elmevio.odl.intf.types.erschema.EqCondsUFName setCol2UFName(string col2UFNameOrNull) {
      return new EqCondsUFName(col1UFName, col2UFNameOrNull);
    }

    public override bool Equals(object obj) {
      return obj is EqCondsUFName && eq((EqCondsUFName) obj);
    }

    public virtual bool eq(EqCondsUFName obj) {
      if (obj == null) {
        return false;
      }
      // Identity short-cut before the field-by-field comparison.
      if ((object) this == (object) obj) {
        return true;
      }
      return eqCol1UFName(this, obj) && eqCol2UFName(this, obj);
    }

    private static bool eqCol1UFName(elmevio.odl.intf.types.erschema.EqCondsUFName o1, elmevio.odl.intf.types.erschema.EqCondsUFName o2) {
      string col1UFName1 = o1.tryGetCol1UFName();
      string col1UFName2 = o2.tryGetCol1UFName();
      // Null matches only null; otherwise both strings must be present and equal by content.
      if (col1UFName1 == null) {
        return col1UFName2 == null;
      }
      return col1UFName2 != null && com.ms.vjsharp.lang.StringImpl.equals(col1UFName1, (object) col1UFName2);
    }

    private static bool eqCol2UFName(elmevio.odl.intf.types.erschema.EqCondsUFName o1, elmevio.odl.intf.types.erschema.EqCondsUFName o2) {
      string col2UFName1 = o1.tryGetCol2UFName();
      string col2UFName2 = o2.tryGetCol2UFName();
      if (col2UFName1 == null) {
        return col2UFName2 == null;
      }
      return col2UFName2 != null && com.ms.vjsharp.lang.StringImpl.equals(col2UFName1, (object) col2UFName2);
    }

    /// <summary>
    /// Prints as {col1UFName=..., col2UFName=...}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("col1UFName=");
      buffer.append(tryGetCol1UFName());
      buffer.append(", ");
      buffer.append("col2UFName=");
      buffer.append(tryGetCol2UFName());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // Starts from TYPE_HASH and XORs in each field's string hash plus a per-field constant, or
      // the constant alone for a null field; two null fields give TYPE_HASH ^ -849899523 ^
      // 37604158.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= col1UFName != null ? com.ms.vjsharp.lang.StringImpl.hashCode(col1UFName) + -849899523 : -849899523;
        h ^= col2UFName != null ? com.ms.vjsharp.lang.StringImpl.hashCode(col2UFName) + 37604158 : 37604158;
        // If the XOR lands on 0 it is replaced by TYPE_HASH, so the cache marker stays
        // unambiguous.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
