/*
 * Two-case tagged value: a non-null string (variant 0), or a null case with no payload (variant 1)
 * that createNull serves from one shared instance. isString and isNull test the tag, asString
 * checks it before casting, and eq, ToString and GetHashCode branch on it. The hash is cached
 * after first computation.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl_xml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class StringOrNull : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 127741339;

    private int hash;

    /// <summary>
    /// Shared null case; createNull hands out this same object.
    /// </summary>
    private static readonly StringOrNull CONST_NULL = new StringOrNull(1);

    private readonly int variant;

    private readonly object value;

    private StringOrNull(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private StringOrNull(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    /// <summary>
    /// A null string is rejected by the constructor's ensure, so absence is expressed only through
    /// createNull.
    /// </summary>
    public static elmevio.odl_xml.types.StringOrNull createString(string value) {
      return new StringOrNull(0, value);
    }

    public static elmevio.odl_xml.types.StringOrNull createNull() {
      return CONST_NULL;
    }

    public virtual bool isString() {
      return variant == 0;
    }

    public virtual string asString() {
      schema.runtime.err.SchemaException.ensure(isString());
      return (string) value;
    }

    public virtual bool isNull() {
      return variant == 1;
    }

    public virtual void match() {
      if (!isString() && !isNull()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// The null branch is empty because that case has no payload.
    /// </summary>
    public virtual void matchUnpack() {
      if (isString()) {
        asString();
      } else if (isNull()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Prints string(text) for the string case or null for the null case.
    /// </summary>
    public override string ToString() {
      string name;
      if (isString()) {
        name = new java.lang.StringBuffer().append("string(").append(asString()).append(")").ToString();
      } else if (isNull()) {
        name = "null";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(StringOrNull obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is StringOrNull && eq((StringOrNull) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The string case gives 1601 XOR the string hash. The null case gives 1523 XOR TYPE_HASH,
        // the same for every null.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A zero result is replaced by TYPE_HASH, so the cache test stays meaningful.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
