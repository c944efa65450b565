/*
 * Represents a two-case value for connection failures: variant 0 is error and variant 1 is
 * retrieveDriverErr, each carrying a string. The two static factories are the only way to build
 * one. The isX and asX pairs test for and read a case, and asX fails when the case does not match.
 * Equality compares the variant and the string, and the hash is cached the same way as in the
 * other immutable types.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl.intf.types.server {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ConnectionError : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -289229398;

    private int hash;

    private readonly int variant;

    private readonly object value;

    private ConnectionError(int variant, object value) {
      hash = 0;
      // Both factories pass their string straight through, so a null message is rejected here.
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.server.ConnectionError createError(string value) {
      return new ConnectionError(0, value);
    }

    public static elmevio.odl.intf.types.server.ConnectionError createRetrieveDriverErr(string value) {
      return new ConnectionError(1, value);
    }

    public virtual bool isError() {
      return variant == 0;
    }

    /// <summary>
    /// Reading the wrong case fails through SchemaException.ensure instead of returning the other
    /// case's string.
    /// </summary>
    public virtual string asError() {
      schema.runtime.err.SchemaException.ensure(isError());
      return (string) value;
    }

    public virtual bool isRetrieveDriverErr() {
      return variant == 1;
    }

    public virtual string asRetrieveDriverErr() {
      schema.runtime.err.SchemaException.ensure(isRetrieveDriverErr());
      return (string) value;
    }

    /// <summary>
    /// Checks that the variant is one of the two known cases and throws through
    /// ocean.common.Err.errM otherwise.
    /// </summary>
    public virtual void match() {
      if (!isError() && !isRetrieveDriverErr()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      // Like match, but it also calls the accessor of the active case.
      if (isError()) {
        asError();
      } else if (isRetrieveDriverErr()) {
        asRetrieveDriverErr();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isError()) {
        name = new java.lang.StringBuffer().append("error(").append(asError()).append(")").ToString();
      } else if (isRetrieveDriverErr()) {
        name = new java.lang.StringBuffer().append("retrieveDriverErr(").append(asRetrieveDriverErr()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(ConnectionError obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Two values are equal only when both the case and the message string match.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is ConnectionError && eq((ConnectionError) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The variant seeds the hash: variant 0 gives 0 * -79 + 1601 = 1601, and variant 1 gives 1
        // * -78 + 1601 = 1523. The string hash is XORed in next, and a 0 result is replaced by
        // TYPE_HASH so that 0 keeps meaning "uncomputed".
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
