/*
 * Pairs a required name with an optional integer index and a required PackageIndex; NameIndex
 * stores it under its name. create, setName and setPackageVal refuse null for the required parts,
 * while setIdxVal accepts null freely, so callers read the index through tryGetIdxVal and must
 * handle null. Every set method returns a new entry. eq and GetHashCode both treat a missing index
 * as its own value, equal only to another missing index.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl_sql.metadata.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class NameIndexEntry : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -671067189;

    /// <summary>
    /// Cached hash; zero means not yet computed.
    /// </summary>
    private int hash;

    private readonly string name;

    private readonly java.lang.Integer idxVal;

    private readonly elmevio.odl_sql.metadata.types.PackageIndex packageVal;

    private NameIndexEntry(string name, java.lang.Integer idxVal, elmevio.odl_sql.metadata.types.PackageIndex packageVal) {
      hash = 0;
      this.name = name;
      this.idxVal = idxVal;
      this.packageVal = packageVal;
    }

    /// <summary>
    /// idxValOrNull may be null; name and packageVal must not be.
    /// </summary>
    public static elmevio.odl_sql.metadata.types.NameIndexEntry create(string name, java.lang.Integer idxValOrNull, elmevio.odl_sql.metadata.types.PackageIndex packageVal) {
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(packageVal != null);
      return new NameIndexEntry(name, idxValOrNull, packageVal);
    }

    public virtual string getName() {
      return name;
    }

    public virtual java.lang.Integer tryGetIdxVal() {
      return idxVal;
    }

    public virtual elmevio.odl_sql.metadata.types.PackageIndex getPackageVal() {
      return packageVal;
    }

    /// <summary>
    /// Builds a new entry under the new name, which a NameIndex would file under the new key; no
    /// index that holds the old entry is touched by this call.
    /// </summary>
    public virtual elmevio.odl_sql.metadata.types.NameIndexEntry setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new NameIndexEntry(name, idxVal, packageVal);
    }

    public virtual elmevio.odl_sql.metadata.types.NameIndexEntry setIdxVal(java.lang.Integer idxValOrNull) {
      return new NameIndexEntry(name, idxValOrNull, packageVal);
    }

    public virtual elmevio.odl_sql.metadata.types.NameIndexEntry setPackageVal(elmevio.odl_sql.metadata.types.PackageIndex packageVal) {
      schema.runtime.err.SchemaException.ensure(packageVal != null);
      return new NameIndexEntry(name, idxVal, packageVal);
    }

    public override bool Equals(object obj) {
      return obj is NameIndexEntry && eq((NameIndexEntry) obj);
    }

    public virtual bool eq(NameIndexEntry obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqName(this, obj) && eqIdxVal(this, obj) && eqPackageVal(this, obj);
    }

    private static bool eqName(elmevio.odl_sql.metadata.types.NameIndexEntry o1, elmevio.odl_sql.metadata.types.NameIndexEntry o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    private static bool eqIdxVal(elmevio.odl_sql.metadata.types.NameIndexEntry o1, elmevio.odl_sql.metadata.types.NameIndexEntry o2) {
      java.lang.Integer idxVal1 = o1.tryGetIdxVal();
      java.lang.Integer idxVal2 = o2.tryGetIdxVal();
      if (idxVal1 == null) {
        return idxVal2 == null;
      }
      // Compares Integer values with Equals, so two distinct Integer objects holding the same
      // number match.
      return idxVal2 != null && idxVal1.Equals((object) idxVal2);
    }

    private static bool eqPackageVal(elmevio.odl_sql.metadata.types.NameIndexEntry o1, elmevio.odl_sql.metadata.types.NameIndexEntry o2) {
      elmevio.odl_sql.metadata.types.PackageIndex packageVal1 = o1.getPackageVal();
      elmevio.odl_sql.metadata.types.PackageIndex packageVal2 = o2.getPackageVal();
      if (packageVal1 == null) {
        return packageVal2 == null;
      }
      // Delegates the comparison of the nested package data to PackageIndex.eq.
      return packageVal2 != null && packageVal1.eq(packageVal2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append(", ");
      buffer.append("idxVal=");
      buffer.append((object) tryGetIdxVal());
      buffer.append(", ");
      buffer.append("packageVal=");
      buffer.append((object) getPackageVal());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Mixes name, index and package into TYPE_HASH with XOR. A null index contributes only its
    /// constant, so an entry with no index and one whose index hashes to zero add the same term; eq
    /// still tells them apart. A zero result becomes TYPE_HASH so the cache marker stays free.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        h ^= idxVal != null ? idxVal.GetHashCode() + 1777609844 : 1777609844;
        h ^= packageVal.GetHashCode() + -2065134005;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
