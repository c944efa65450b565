/*
 * Three-case tagged value: a string (variant 0), a null marker (variant 1) or a DataErrorInfo
 * error (variant 2). The string and error cases go through the constructor that rejects a null
 * payload. The null case has no payload and is always the shared CONST_NULL instance. Accessors
 * check the tag with SchemaException.ensure before casting, and there is no accessor for the null
 * case. eq, ToString and GetHashCode branch on the tag, and the hash is cached after first use.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl_xml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class StringNullOrError : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 374499693;

    private int hash;

    /// <summary>
    /// Shared null case; createNull returns this same object each time.
    /// </summary>
    private static readonly StringNullOrError CONST_NULL = new StringNullOrError(1);

    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// Value-less constructor, used only for the null case.
    /// </summary>
    private StringNullOrError(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private StringNullOrError(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl_xml.types.StringNullOrError createString(string value) {
      return new StringNullOrError(0, value);
    }

    public static elmevio.odl_xml.types.StringNullOrError createNull() {
      return CONST_NULL;
    }

    /// <summary>
    /// The error payload must be non-null; the constructor's ensure rejects a null DataErrorInfo.
    /// </summary>
    public static elmevio.odl_xml.types.StringNullOrError createErr(elmevio.odl.intf.types.datatypes.DataErrorInfo value) {
      return new StringNullOrError(2, value);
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

    public virtual bool isErr() {
      return variant == 2;
    }

    public virtual elmevio.odl.intf.types.datatypes.DataErrorInfo asErr() {
      schema.runtime.err.SchemaException.ensure(isErr());
      return (elmevio.odl.intf.types.datatypes.DataErrorInfo) value;
    }

    public virtual void match() {
      if (!isString() && !isNull() && !isErr()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// The null branch is empty because that case carries nothing to unpack.
    /// </summary>
    public virtual void matchUnpack() {
      if (isString()) {
        asString();
      } else if (isNull()) {
      } else if (isErr()) {
        asErr();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isString()) {
        name = new java.lang.StringBuffer().append("string(").append(asString()).append(")").ToString();
      } else if (isNull()) {
        name = "null";
      } else if (isErr()) {
        // The error case prints through the DataErrorInfo's own string form, as err(...).
        name = new java.lang.StringBuffer().append("err(").append((object) asErr()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(StringNullOrError obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is StringNullOrError && eq((StringNullOrError) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Variant 0 gives 1601 XOR the string hash. Variant 1 has a null value, so it gives 1523
        // XOR TYPE_HASH. Variant 2 gives 1447 XOR the DataErrorInfo hash.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A zero result is replaced by TYPE_HASH, so the cache test does not treat it as missing.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
