/*
 * Immutable three-way tag: registered carries a RegisteredData, while unregistered and
 * noNeedToRegister carry nothing. The variant number selects the state (0, 1 and 2 in that order),
 * and value holds a payload only for variant 0. The states without a value are shared singletons.
 * Accessors check the tag before casting, and both equality and the cached hash combine the tag
 * with the payload.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.registration.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RegistrationData : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -748450781;

    /// <summary>
    /// Caches GetHashCode; zero means the hash has not been computed yet.
    /// </summary>
    private int hash;

    /// <summary>
    /// Every createUnregistered call returns this instance, so such values are also equal by
    /// reference.
    /// </summary>
    private static readonly RegistrationData CONST_UNREGISTERED = new RegistrationData(1);

    private static readonly RegistrationData CONST_NONEEDTOREGISTER = new RegistrationData(2);

    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// Used only for the variants without a value, leaving value null.
    /// </summary>
    private RegistrationData(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private RegistrationData(int variant, object value) {
      hash = 0;
      // A registered state must carry data, so createRegistered(null) fails here.
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.registration.types.RegistrationData createRegistered(elmevio.registration.types.RegisteredData value) {
      return new RegistrationData(0, value);
    }

    public static elmevio.registration.types.RegistrationData createUnregistered() {
      return CONST_UNREGISTERED;
    }

    public static elmevio.registration.types.RegistrationData createNoNeedToRegister() {
      return CONST_NONEEDTOREGISTER;
    }

    public virtual bool isRegistered() {
      return variant == 0;
    }

    /// <summary>
    /// Fails on the other two states instead of returning null.
    /// </summary>
    public virtual elmevio.registration.types.RegisteredData asRegistered() {
      schema.runtime.err.SchemaException.ensure(isRegistered());
      return (elmevio.registration.types.RegisteredData) value;
    }

    public virtual bool isUnregistered() {
      return variant == 1;
    }

    public virtual bool isNoNeedToRegister() {
      return variant == 2;
    }

    /// <summary>
    /// Throws through Err.errM when the tag is none of the three known variants.
    /// </summary>
    public virtual void match() {
      if (!isRegistered() && !isUnregistered() && !isNoNeedToRegister()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isRegistered()) {
        asRegistered();
      } else if (isUnregistered()) {
      } else if (isNoNeedToRegister()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isRegistered()) {
        name = new java.lang.StringBuffer().append("registered(").append((object) asRegistered()).append(")").ToString();
      } else if (isUnregistered()) {
        name = "unregistered";
      } else if (isNoNeedToRegister()) {
        name = "noNeedToRegister";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(RegistrationData obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Requires the same variant and equal payloads. For the variants without a value, both
      // payloads are null, so the variant alone decides.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RegistrationData && eq((RegistrationData) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Example: variant 0 gives 0*(-79)+1601 = 1601, variant 1 gives 1*(-78)+1601 = 1523, and
        // variant 2 gives 2*(-77)+1601 = 1447. The payload's hash, or TYPE_HASH when there is no
        // payload, is then mixed in with XOR.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A computed zero is stored as TYPE_HASH. Otherwise the cache test above would take a real
        // result for a missing one and recompute it on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
