/*
 * Immutable two-way tag around a RegistrationData result. The data state (variant 0) carries the
 * RegistrationData, and the error state (variant 1) carries nothing and is one shared instance. It
 * follows the same pattern as RegistrationData: tag-checked accessors, equality on tag plus
 * payload, and a hash computed on first use and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.registration.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RegistrationDataOrError : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1725515710;

    /// <summary>
    /// Cached hash; zero means the hash has not been computed yet.
    /// </summary>
    private int hash;

    /// <summary>
    /// Every createError call returns this instance.
    /// </summary>
    private static readonly RegistrationDataOrError CONST_ERROR = new RegistrationDataOrError(1);

    private readonly int variant;

    private readonly object value;

    private RegistrationDataOrError(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private RegistrationDataOrError(int variant, object value) {
      hash = 0;
      // createData(null) fails here, so a data state always has a payload.
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.registration.types.RegistrationDataOrError createData(elmevio.registration.types.RegistrationData value) {
      return new RegistrationDataOrError(0, value);
    }

    public static elmevio.registration.types.RegistrationDataOrError createError() {
      return CONST_ERROR;
    }

    public virtual bool isData() {
      return variant == 0;
    }

    /// <summary>
    /// Fails for the error state instead of returning null.
    /// </summary>
    public virtual elmevio.registration.types.RegistrationData asData() {
      schema.runtime.err.SchemaException.ensure(isData());
      return (elmevio.registration.types.RegistrationData) value;
    }

    public virtual bool isError() {
      return variant == 1;
    }

    /// <summary>
    /// Throws through Err.errM when the tag is neither data nor error.
    /// </summary>
    public virtual void match() {
      if (!isData() && !isError()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isData()) {
        asData();
      } else if (isError()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isData()) {
        name = new java.lang.StringBuffer().append("data(").append((object) asData()).append(")").ToString();
      } else if (isError()) {
        name = "error";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(RegistrationDataOrError obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Two error values compare equal by variant alone, since both have a null payload.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RegistrationDataOrError && eq((RegistrationDataOrError) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Example: data gives 1601 XOR the payload's hash, and error gives 1523 XOR TYPE_HASH.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // Zero marks an empty cache, so a computed zero is stored as TYPE_HASH instead.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
