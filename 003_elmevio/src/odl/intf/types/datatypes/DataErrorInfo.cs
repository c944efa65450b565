using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl.intf.types.datatypes {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class DataErrorInfo : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -677132756;

    private int hash;

    private static readonly DataErrorInfo CONST_UNKNOWN = new DataErrorInfo(0);

    private static readonly DataErrorInfo CONST_PARSER = new DataErrorInfo(2);

    private static readonly DataErrorInfo CONST_DUMMY = new DataErrorInfo(6);

    private readonly int variant;

    private readonly object value;

    private DataErrorInfo(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private DataErrorInfo(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.datatypes.DataErrorInfo createUnknown() {
      return CONST_UNKNOWN;
    }

    public static elmevio.odl.intf.types.datatypes.DataErrorInfo createFixer(elmevio.odl.intf.types.fixer.FixerErrorInfo value) {
      return new DataErrorInfo(1, value);
    }

    public static elmevio.odl.intf.types.datatypes.DataErrorInfo createParser() {
      return CONST_PARSER;
    }

    public static elmevio.odl.intf.types.datatypes.DataErrorInfo createSql(elmevio.odl.intf.types.datatypes.SqlErrorInfo value) {
      return new DataErrorInfo(3, value);
    }

    public static elmevio.odl.intf.types.datatypes.DataErrorInfo createXml(elmevio.odl.intf.types.datatypes.XmlErrorInfo value) {
      return new DataErrorInfo(4, value);
    }

    public static elmevio.odl.intf.types.datatypes.DataErrorInfo createLocal(elmevio.odl.intf.types.datatypes.LocalErrorInfo value) {
      return new DataErrorInfo(5, value);
    }

    public static elmevio.odl.intf.types.datatypes.DataErrorInfo createDummy() {
      return CONST_DUMMY;
    }

    public virtual bool isUnknown() {
      return variant == 0;
    }

    public virtual bool isFixer() {
      return variant == 1;
    }

    public virtual elmevio.odl.intf.types.fixer.FixerErrorInfo asFixer() {
      schema.runtime.err.SchemaException.ensure(isFixer());
      return (elmevio.odl.intf.types.fixer.FixerErrorInfo) value;
    }

    public virtual bool isParser() {
      return variant == 2;
    }

    public virtual bool isSql() {
      return variant == 3;
    }

    public virtual elmevio.odl.intf.types.datatypes.SqlErrorInfo asSql() {
      schema.runtime.err.SchemaException.ensure(isSql());
      return (elmevio.odl.intf.types.datatypes.SqlErrorInfo) value;
    }

    public virtual bool isXml() {
      return variant == 4;
    }

    public virtual elmevio.odl.intf.types.datatypes.XmlErrorInfo asXml() {
      schema.runtime.err.SchemaException.ensure(isXml());
      return (elmevio.odl.intf.types.datatypes.XmlErrorInfo) value;
    }

    public virtual bool isLocal() {
      return variant == 5;
    }

    public virtual elmevio.odl.intf.types.datatypes.LocalErrorInfo asLocal() {
      schema.runtime.err.SchemaException.ensure(isLocal());
      return (elmevio.odl.intf.types.datatypes.LocalErrorInfo) value;
    }

    public virtual bool isDummy() {
      return variant == 6;
    }

    public virtual void match() {
      if (!isUnknown() && !isFixer() && !isParser() && !isSql() && !isXml() && !isLocal() && !isDummy()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isUnknown()) {
      } else if (isFixer()) {
        asFixer();
      } else if (isParser()) {
      } else if (isSql()) {
        asSql();
      } else if (isXml()) {
        asXml();
      } else if (isLocal()) {
        asLocal();
      } else if (isDummy()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isUnknown()) {
        name = "unknown";
      } else if (isFixer()) {
        name = new java.lang.StringBuffer().append("fixer(").append((object) asFixer()).append(")").ToString();
      } else if (isParser()) {
        name = "parser";
      } else if (isSql()) {
        name = new java.lang.StringBuffer().append("sql(").append((object) asSql()).append(")").ToString();
      } else if (isXml()) {
        name = new java.lang.StringBuffer().append("xml(").append((object) asXml()).append(")").ToString();
      } else if (isLocal()) {
        name = new java.lang.StringBuffer().append("local(").append((object) asLocal()).append(")").ToString();
      } else if (isDummy()) {
        name = "dummy";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(DataErrorInfo obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is DataErrorInfo && eq((DataErrorInfo) obj);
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
