/*
 * Represents the outcome of a query-metadata request as a tagged value with four cases: a result
 * column array, an SQL error, a query specification error, or a connection error. The private int
 * variant selects the case, and value holds that case's payload, which is null only for the
 * connection-error case. Callers build an instance through a create factory, test it with an is
 * method, and then read the payload with the matching as method, which rejects any other case.
 * Equality and hashing use both variant and value, and the hash is computed once and cached in
 * hash.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.misc {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class QueryMetaRes : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1731882349;

    /// <summary>
    /// Cached hash code; zero means it has not been computed yet.
    /// </summary>
    private int hash;

    /// <summary>
    /// Shared instance returned by every createConnError call, because this case carries no
    /// payload.
    /// </summary>
    private static readonly QueryMetaRes CONST_CONNERROR = new QueryMetaRes(3);

    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// Used only for the payload-free case, so value stays null.
    /// </summary>
    private QueryMetaRes(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Rejects a null payload, so every case except connError holds a non-null value.
    /// </summary>
    private QueryMetaRes(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.misc.QueryMetaRes createResult(elmevio.odl.intf.types.erschema.SPResultColArray value) {
      return new QueryMetaRes(0, value);
    }

    public static elmevio.odl.intf.types.misc.QueryMetaRes createSqlError(elmevio.odl.intf.types.datatypes.SqlErrorInfo value) {
      return new QueryMetaRes(1, value);
    }

    public static elmevio.odl.intf.types.misc.QueryMetaRes createQueryErr(elmevio.odl.intf.types.misc.QuerySpecErr value) {
      return new QueryMetaRes(2, value);
    }

    public static elmevio.odl.intf.types.misc.QueryMetaRes createConnError() {
      return CONST_CONNERROR;
    }

    public virtual bool isResult() {
      return variant == 0;
    }

    public virtual elmevio.odl.intf.types.erschema.SPResultColArray asResult() {
      // Throws through SchemaException.ensure if the instance is another case, so callers test
      // isResult first.
      schema.runtime.err.SchemaException.ensure(isResult());
      return (elmevio.odl.intf.types.erschema.SPResultColArray) value;
    }

    public virtual bool isSqlError() {
      return variant == 1;
    }

    public virtual elmevio.odl.intf.types.datatypes.SqlErrorInfo asSqlError() {
      schema.runtime.err.SchemaException.ensure(isSqlError());
      return (elmevio.odl.intf.types.datatypes.SqlErrorInfo) value;
    }

    public virtual bool isQueryErr() {
      return variant == 2;
    }

    public virtual elmevio.odl.intf.types.misc.QuerySpecErr asQueryErr() {
      schema.runtime.err.SchemaException.ensure(isQueryErr());
      return (elmevio.odl.intf.types.misc.QuerySpecErr) value;
    }

    public virtual bool isConnError() {
      return variant == 3;
    }

    /// <summary>
    /// Throws Err.errM when variant matches none of the four known cases.
    /// </summary>
    public virtual void match() {
      if (!isResult() && !isSqlError() && !isQueryErr() && !isConnError()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Calls the accessor for the current case only so that its ensure check runs; the returned
    /// payload is discarded. connError has no accessor and needs no work.
    /// </summary>
    public virtual void matchUnpack() {
      if (isResult()) {
        asResult();
      } else if (isSqlError()) {
        asSqlError();
      } else if (isQueryErr()) {
        asQueryErr();
      } else if (isConnError()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Produces forms such as result(...) containing the payload's own string, or plain connError.
    /// </summary>
    public override string ToString() {
      string name;
      if (isResult()) {
        name = new java.lang.StringBuffer().append("result(").append((object) asResult()).append(")").ToString();
      } else if (isSqlError()) {
        name = new java.lang.StringBuffer().append("sqlError(").append((object) asSqlError()).append(")").ToString();
      } else if (isQueryErr()) {
        name = new java.lang.StringBuffer().append("queryErr(").append((object) asQueryErr()).append(")").ToString();
      } else if (isConnError()) {
        name = "connError";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(QueryMetaRes obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The variants must match. Payloads are compared with Equals, and two null payloads count as
      // equal.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is QueryMetaRes && eq((QueryMetaRes) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Example: variant 3 gives 3 * (3 - 79) + 1601 = 1373, which is then XORed with TYPE_HASH
        // because connError has no payload. Variant 0 gives 1601 before the payload's hash is
        // mixed in.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A computed hash of zero is replaced by TYPE_HASH, so the cache check above does not
        // recompute it on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
