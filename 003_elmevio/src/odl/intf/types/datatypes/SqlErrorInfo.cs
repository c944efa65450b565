using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl.intf.types.datatypes {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SqlErrorInfo : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -778517304;

    private int hash;

    private static readonly SqlErrorInfo CONST_NOROWSETWITHMETADATA = new SqlErrorInfo(2);

    private static readonly SqlErrorInfo CONST_MANYROWSETSWITHMETADATA = new SqlErrorInfo(3);

    private static readonly SqlErrorInfo CONST_DIFFROWANDCOLSIZE = new SqlErrorInfo(4);

    private static readonly SqlErrorInfo CONST_NOSQLQUERYPRODUCED = new SqlErrorInfo(5);

    private readonly int variant;

    private readonly object value;

    private SqlErrorInfo(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private SqlErrorInfo(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.datatypes.SqlErrorInfo createUntyped(string value) {
      return new SqlErrorInfo(0, value);
    }

    public static elmevio.odl.intf.types.datatypes.SqlErrorInfo createSqlQueryErr(string value) {
      return new SqlErrorInfo(1, value);
    }

    public static elmevio.odl.intf.types.datatypes.SqlErrorInfo createNoRowsetWithMetaData() {
      return CONST_NOROWSETWITHMETADATA;
    }

    public static elmevio.odl.intf.types.datatypes.SqlErrorInfo createManyRowsetsWithMetaData() {
      return CONST_MANYROWSETSWITHMETADATA;
    }

    public static elmevio.odl.intf.types.datatypes.SqlErrorInfo createDiffRowAndColSize() {
      return CONST_DIFFROWANDCOLSIZE;
    }

    public static elmevio.odl.intf.types.datatypes.SqlErrorInfo createNoSqlQueryProduced() {
      return CONST_NOSQLQUERYPRODUCED;
    }

    public virtual bool isUntyped() {
      return variant == 0;
    }

    public virtual string asUntyped() {
      schema.runtime.err.SchemaException.ensure(isUntyped());
      return (string) value;
    }

    public virtual bool isSqlQueryErr() {
      return variant == 1;
    }

    public virtual string asSqlQueryErr() {
      schema.runtime.err.SchemaException.ensure(isSqlQueryErr());
      return (string) value;
    }

    public virtual bool isNoRowsetWithMetaData() {
      return variant == 2;
    }

    public virtual bool isManyRowsetsWithMetaData() {
      return variant == 3;
    }

    public virtual bool isDiffRowAndColSize() {
      return variant == 4;
    }

    public virtual bool isNoSqlQueryProduced() {
      return variant == 5;
    }

    public virtual void match() {
      if (!isUntyped() && !isSqlQueryErr() && !isNoRowsetWithMetaData() && !isManyRowsetsWithMetaData() && !isDiffRowAndColSize() && !isNoSqlQueryProduced()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isUntyped()) {
        asUntyped();
      } else if (isSqlQueryErr()) {
        asSqlQueryErr();
      } else if (isNoRowsetWithMetaData()) {
      } else if (isManyRowsetsWithMetaData()) {
      } else if (isDiffRowAndColSize()) {
      } else if (isNoSqlQueryProduced()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isUntyped()) {
        name = new java.lang.StringBuffer().append("untyped(").append(asUntyped()).append(")").ToString();
      } else if (isSqlQueryErr()) {
        name = new java.lang.StringBuffer().append("sqlQueryErr(").append(asSqlQueryErr()).append(")").ToString();
      } else if (isNoRowsetWithMetaData()) {
        name = "noRowsetWithMetaData";
      } else if (isManyRowsetsWithMetaData()) {
        name = "manyRowsetsWithMetaData";
      } else if (isDiffRowAndColSize()) {
        name = "diffRowAndColSize";
      } else if (isNoSqlQueryProduced()) {
        name = "noSqlQueryProduced";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(SqlErrorInfo obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is SqlErrorInfo && eq((SqlErrorInfo) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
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
