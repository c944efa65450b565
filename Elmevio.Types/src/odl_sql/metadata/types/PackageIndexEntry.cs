/*
 * Immutable pair of a package name and an int index value, used as the element type of
 * PackageIndex, which keys entries by the name. Each setter returns a new entry with one field
 * replaced. Equality compares both fields and the hash mixes both, so equal entries hash alike.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl_sql.metadata.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class PackageIndexEntry : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1389702266;

    /// <summary>
    /// Lazily computed hash cache; it is 0 in every new instance, including those made by the
    /// setters.
    /// </summary>
    private int hash;

    private readonly string packageName;

    private readonly int idxVal;

    private PackageIndexEntry(string packageName, int idxVal) {
      hash = 0;
      this.packageName = packageName;
      this.idxVal = idxVal;
    }

    /// <summary>
    /// The name must be non-null, while any int is accepted for idxVal, including zero and
    /// negatives.
    /// </summary>
    public static elmevio.odl_sql.metadata.types.PackageIndexEntry create(string packageName, int idxVal) {
      schema.runtime.err.SchemaException.ensure(packageName != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new PackageIndexEntry(packageName, idxVal);
    }

    public virtual string getPackageName() {
      return packageName;
    }

    public virtual int getIdxVal() {
      return idxVal;
    }

    /// <summary>
    /// Example: calling setPackageName("B") on {packageName=A, idxVal=3} yields {packageName=B,
    /// idxVal=3} and leaves the original untouched.
    /// </summary>
    public virtual elmevio.odl_sql.metadata.types.PackageIndexEntry setPackageName(string packageName) {
      schema.runtime.err.SchemaException.ensure(packageName != null);
      return new PackageIndexEntry(packageName, idxVal);
    }

    public virtual elmevio.odl_sql.metadata.types.PackageIndexEntry setIdxVal(int idxVal) {
      schema.runtime.err.SchemaException.ensure(true);
      return new PackageIndexEntry(packageName, idxVal);
    }

    public override bool Equals(object obj) {
      return obj is PackageIndexEntry && eq((PackageIndexEntry) obj);
    }

    public virtual bool eq(PackageIndexEntry obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqPackageName(this, obj) && eqIdxVal(this, obj);
    }

    private static bool eqPackageName(elmevio.odl_sql.metadata.types.PackageIndexEntry o1, elmevio.odl_sql.metadata.types.PackageIndexEntry o2) {
      string packageName1 = o1.getPackageName();
      string packageName2 = o2.getPackageName();
      if (packageName1 == null) {
        return packageName2 == null;
      }
      return packageName2 != null && com.ms.vjsharp.lang.StringImpl.equals(packageName1, (object) packageName2);
    }

    private static bool eqIdxVal(elmevio.odl_sql.metadata.types.PackageIndexEntry o1, elmevio.odl_sql.metadata.types.PackageIndexEntry o2) {
      return o1.getIdxVal() == o2.getIdxVal();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("packageName=");
      buffer.append(getPackageName());
      buffer.append(", ");
      buffer.append("idxVal=");
      buffer.append(getIdxVal());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Starts from TYPE_HASH and XORs in each field's hash plus its own fixed offset.
        // packageName is non-null here because every path that sets it, create and setPackageName,
        // checks it, and setIdxVal only copies an already checked name.
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(packageName) + 405117089;
        h ^= idxVal + 1777609844;
        // A zero result is replaced by TYPE_HASH so that 0 keeps meaning not yet computed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
