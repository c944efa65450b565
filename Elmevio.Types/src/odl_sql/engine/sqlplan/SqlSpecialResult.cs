/*
 * Models one of three outcomes as a tagged value: variant 0 is a connection error with no payload,
 * 1 carries a data string and 2 carries a SqlErrorInfo. Factories pick the variant, and the asX
 * accessors pass the matching isX test to ensure before casting value. ToString, eq and
 * GetHashCode all branch on the variant tag, and the payload-free connection-error case is one
 * shared instance.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl_sql.sql.types;

namespace elmevio.odl_sql.engine.sqlplan {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SqlSpecialResult : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 230808360;

    private int hash;

    /// <summary>
    /// One instance is reused by every createConnectionError call, so those results are also equal
    /// by reference.
    /// </summary>
    private static readonly SqlSpecialResult CONST_CONNECTIONERROR = new SqlSpecialResult(0);

    private readonly int variant;

    private readonly object value;

    private SqlSpecialResult(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private SqlSpecialResult(int variant, object value) {
      hash = 0;
      // Payload variants need a non-null value; createData(null) passes a false condition to
      // ensure here.
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl_sql.engine.sqlplan.SqlSpecialResult createConnectionError() {
      return CONST_CONNECTIONERROR;
    }

    public static elmevio.odl_sql.engine.sqlplan.SqlSpecialResult createData(string value) {
      return new SqlSpecialResult(1, value);
    }

    public static elmevio.odl_sql.engine.sqlplan.SqlSpecialResult createSqlError(elmevio.odl.intf.types.datatypes.SqlErrorInfo value) {
      return new SqlSpecialResult(2, value);
    }

    public virtual bool isConnectionError() {
      return variant == 0;
    }

    public virtual bool isData() {
      return variant == 1;
    }

    public virtual string asData() {
      schema.runtime.err.SchemaException.ensure(isData());
      return (string) value;
    }

    public virtual bool isSqlError() {
      return variant == 2;
    }

    public virtual elmevio.odl.intf.types.datatypes.SqlErrorInfo asSqlError() {
      schema.runtime.err.SchemaException.ensure(isSqlError());
      return (elmevio.odl.intf.types.datatypes.SqlErrorInfo) value;
    }

    /// <summary>
    /// The shown factories produce only tags 0, 1 and 2, and each of them is accepted here, so the
    /// throw covers any other tag.
    /// </summary>
    public virtual void match() {
      if (!isConnectionError() && !isData() && !isSqlError()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Calls asData or asSqlError only for their ensure checks, and discards the payload.
    /// </summary>
    public virtual void matchUnpack() {
      if (isConnectionError()) {
      } else if (isData()) {
        asData();
      } else if (isSqlError()) {
        asSqlError();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isConnectionError()) {
        name = "connectionError";
      } else if (isData()) {
        name = new java.lang.StringBuffer().append("data(").append(asData()).append(")").ToString();
      } else if (isSqlError()) {
        name = new java.lang.StringBuffer().append("sqlError(").append((object) asSqlError()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(SqlSpecialResult obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Tags must match, and payloads are compared with their own Equals. A connection error has a
      // null payload on both sides, so it equals another connection error.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is SqlSpecialResult && eq((SqlSpecialResult) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The seed depends on the tag: tag 0 gives 0*(-79)+1601 = 1601, tag 1 gives 1*(-78)+1601 =
        // 1523 and tag 2 gives 2*(-77)+1601 = 1447. The payload hash is then XORed in, or
        // TYPE_HASH when there is no payload.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
