/*
 * Immutable pair of two non-null strings, error and noData. create and the two set methods check
 * their argument and return a new instance. Equality and hashing go through the StringImpl helpers
 * rather than the .NET string members, and the hash is cached after its first use.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.reportschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SimpleDataDict : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1976113778;

    private int hash;

    /// <summary>
    /// Must be non-null; an empty string passes the check.
    /// </summary>
    private readonly string error;

    private readonly string noData;

    private SimpleDataDict(string error, string noData) {
      hash = 0;
      this.error = error;
      this.noData = noData;
    }

    public static elmevio.reportschema.SimpleDataDict create(string error, string noData) {
      schema.runtime.err.SchemaException.ensure(error != null);
      schema.runtime.err.SchemaException.ensure(noData != null);
      return new SimpleDataDict(error, noData);
    }

    public virtual string getError() {
      return error;
    }

    public virtual string getNoData() {
      return noData;
    }

    /// <summary>
    /// Builds a new instance with error replaced and noData kept; the current instance is
    /// unchanged.
    /// </summary>
    public virtual elmevio.reportschema.SimpleDataDict setError(string error) {
      schema.runtime.err.SchemaException.ensure(error != null);
      return new SimpleDataDict(error, noData);
    }

    public virtual elmevio.reportschema.SimpleDataDict setNoData(string noData) {
      schema.runtime.err.SchemaException.ensure(noData != null);
      return new SimpleDataDict(error, noData);
    }

    public override bool Equals(object obj) {
      return obj is SimpleDataDict && eq((SimpleDataDict) obj);
    }

    /// <summary>
    /// The same reference counts as equal at once; otherwise both strings must match.
    /// </summary>
    public virtual bool eq(SimpleDataDict obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqError(this, obj) && eqNoData(this, obj);
    }

    private static bool eqError(elmevio.reportschema.SimpleDataDict o1, elmevio.reportschema.SimpleDataDict o2) {
      string error1 = o1.getError();
      string error2 = o2.getError();
      if (error1 == null) {
        return error2 == null;
      }
      // String comparison is handed to StringImpl.equals, with the second string passed as an
      // object.
      return error2 != null && com.ms.vjsharp.lang.StringImpl.equals(error1, (object) error2);
    }

    private static bool eqNoData(elmevio.reportschema.SimpleDataDict o1, elmevio.reportschema.SimpleDataDict o2) {
      string noData1 = o1.getNoData();
      string noData2 = o2.getNoData();
      if (noData1 == null) {
        return noData2 == null;
      }
      return noData2 != null && com.ms.vjsharp.lang.StringImpl.equals(noData1, (object) noData2);
    }

    /// <summary>
    /// Strings are appended as they are, without quotes: error "E" and noData "N" give {error=E,
    /// noData=N}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("error=");
      buffer.append(getError());
      buffer.append(", ");
      buffer.append("noData=");
      buffer.append(getNoData());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each string hash comes from StringImpl.hashCode and is offset by a field constant before
        // being XORed with the running value.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(error) + -1608507720;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(noData) + 1929376347;
        // Replacing 0 with TYPE_HASH keeps the cache check from treating a real result as not yet
        // computed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
