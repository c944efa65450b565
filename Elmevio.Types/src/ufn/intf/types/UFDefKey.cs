/*
 * Immutable key made of an entity name and a PKColumns value, both required to be non-null by
 * create and by each setter. Each setter returns a fresh instance rather than changing this one.
 * Equality compares both fields, and GetHashCode caches a mix of the same two fields.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFDefKey : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1853910539;

    /// <summary>
    /// Cached hash, where 0 means not yet computed; the constructor resets it for every new
    /// instance.
    /// </summary>
    private int hash;

    private readonly string entName;

    private readonly PKColumns cols;

    private UFDefKey(string entName, PKColumns cols) {
      hash = 0;
      this.entName = entName;
      this.cols = cols;
    }

    /// <summary>
    /// Precondition: neither argument may be null, and ensure is called for each one before the
    /// private constructor runs.
    /// </summary>
    public static elmevio.ufn.intf.types.UFDefKey create(string entName, PKColumns cols) {
      schema.runtime.err.SchemaException.ensure(entName != null);
      schema.runtime.err.SchemaException.ensure(cols != null);
      return new UFDefKey(entName, cols);
    }

    public virtual string getEntName() {
      return entName;
    }

    public virtual PKColumns getCols() {
      return cols;
    }

    public virtual elmevio.ufn.intf.types.UFDefKey setEntName(string entName) {
      schema.runtime.err.SchemaException.ensure(entName != null);
      return new UFDefKey(entName, cols);
    }

    public virtual elmevio.ufn.intf.types.UFDefKey setCols(PKColumns cols) {
      schema.runtime.err.SchemaException.ensure(cols != null);
      return new UFDefKey(entName, cols);
    }

    public override bool Equals(object obj) {
      return obj is UFDefKey && eq((UFDefKey) obj);
    }

    /// <summary>
    /// Two keys are equal when their entity names match as strings and their column sets match
    /// through PKColumns.eq.
    /// </summary>
    public virtual bool eq(UFDefKey obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqEntName(this, obj) && eqCols(this, obj);
    }

    private static bool eqEntName(elmevio.ufn.intf.types.UFDefKey o1, elmevio.ufn.intf.types.UFDefKey o2) {
      string entName1 = o1.getEntName();
      string entName2 = o2.getEntName();
      if (entName1 == null) {
        return entName2 == null;
      }
      // The name is compared with StringImpl.equals, and GetHashCode hashes the same field with
      // StringImpl.hashCode.
      return entName2 != null && com.ms.vjsharp.lang.StringImpl.equals(entName1, (object) entName2);
    }

    private static bool eqCols(elmevio.ufn.intf.types.UFDefKey o1, elmevio.ufn.intf.types.UFDefKey o2) {
      PKColumns cols1 = o1.getCols();
      PKColumns cols2 = o2.getCols();
      if (cols1 == null) {
        return cols2 == null;
      }
      return cols2 != null && cols1.eq(cols2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("entName=");
      buffer.append(getEntName());
      buffer.append(", ");
      buffer.append("cols=");
      buffer.append((object) getCols());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs the seed with each field's hash plus a constant for that field. A result of 0 is
    /// replaced by the seed so the cache never stays at its not-computed value.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(entName) + 298642118;
        h ^= cols.GetHashCode() + -606139325;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
