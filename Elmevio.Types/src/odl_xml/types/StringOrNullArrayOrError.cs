/*
 * Two-case tagged value carrying either a StringOrNullArray result (variant 0, noErr) or a
 * DataErrorInfo error (variant 1), and a non-null payload is required. createNoErr and createErr
 * set the tag, isNoErr and isErr test it, and asNoErr and asErr check it before casting. eq
 * compares the tag and then the payload with Equals; for the array case that goes to
 * StringOrNullArray.Equals and so to the wrapped ObjectArray. The hash mixes the tag and the
 * payload and is cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl_xml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class StringOrNullArrayOrError : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1630567047;

    private int hash;

    private readonly int variant;

    private readonly object value;

    private StringOrNullArrayOrError(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    /// <summary>
    /// A null payload is rejected, so an empty result is passed as StringOrNullArray.EMPTY.
    /// </summary>
    public static elmevio.odl_xml.types.StringOrNullArrayOrError createNoErr(elmevio.odl_xml.types.StringOrNullArray value) {
      return new StringOrNullArrayOrError(0, value);
    }

    public static elmevio.odl_xml.types.StringOrNullArrayOrError createErr(elmevio.odl.intf.types.datatypes.DataErrorInfo value) {
      return new StringOrNullArrayOrError(1, value);
    }

    public virtual bool isNoErr() {
      return variant == 0;
    }

    public virtual elmevio.odl_xml.types.StringOrNullArray asNoErr() {
      schema.runtime.err.SchemaException.ensure(isNoErr());
      return (elmevio.odl_xml.types.StringOrNullArray) value;
    }

    public virtual bool isErr() {
      return variant == 1;
    }

    public virtual elmevio.odl.intf.types.datatypes.DataErrorInfo asErr() {
      schema.runtime.err.SchemaException.ensure(isErr());
      return (elmevio.odl.intf.types.datatypes.DataErrorInfo) value;
    }

    public virtual void match() {
      if (!isNoErr() && !isErr()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Runs the accessor for the tagged case so that the payload is cast to its expected type.
    /// </summary>
    public virtual void matchUnpack() {
      if (isNoErr()) {
        asNoErr();
      } else if (isErr()) {
        asErr();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isNoErr()) {
        // The array case prints through StringOrNullArray.ToString, for example noErr([string(a),
        // null]).
        name = new java.lang.StringBuffer().append("noErr(").append((object) asNoErr()).append(")").ToString();
      } else if (isErr()) {
        name = new java.lang.StringBuffer().append("err(").append((object) asErr()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(StringOrNullArrayOrError obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is StringOrNullArrayOrError && eq((StringOrNullArrayOrError) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Variant 0 gives 1601 XOR the array's hash, which comes from ObjectArray.GetHashCode;
        // variant 1 gives 1523 XOR the error's hash.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A zero result is replaced by TYPE_HASH, so the cached 0 keeps meaning "not computed".
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
