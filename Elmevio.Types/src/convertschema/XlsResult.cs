/*
 * Models an outcome that is either OK, carrying nothing, or an error carrying a message string,
 * stored as a variant number plus an optional value. createOK hands out one shared instance and
 * createError builds a new one. Callers test with isOK or isError before reading the message
 * through asError.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.convertschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XlsResult : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 530868444;

    private int hash;

    private static readonly XlsResult CONST_OK = new XlsResult(0);

    /// <summary>
    /// 0 means OK and 1 means error. The constructors accept any number, but the factory methods
    /// use only these two.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    private XlsResult(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Used for the error variant. A null message is rejected here, so createError(null) fails.
    /// </summary>
    private XlsResult(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.convertschema.XlsResult createOK() {
      return CONST_OK;
    }

    public static elmevio.convertschema.XlsResult createError(string value) {
      return new XlsResult(1, value);
    }

    public virtual bool isOK() {
      return variant == 0;
    }

    public virtual bool isError() {
      return variant == 1;
    }

    /// <summary>
    /// Calling this on an OK result fails the ensure check instead of returning null.
    /// </summary>
    public virtual string asError() {
      schema.runtime.err.SchemaException.ensure(isError());
      return (string) value;
    }

    public virtual void match() {
      if (!isOK() && !isError()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isOK()) {
      } else if (isError()) {
        asError();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isOK()) {
        name = "OK";
      } else if (isError()) {
        name = new java.lang.StringBuffer().append("error(").append(asError()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(XlsResult obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is XlsResult && eq((XlsResult) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The seed depends on the variant: 0 gives 0*(-79)+1601 = 1601, and 1 gives 1*(-78)+1601 =
        // 1523. OK has no value, so TYPE_HASH is XORed in; an error XORs in its message's string
        // hash.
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
