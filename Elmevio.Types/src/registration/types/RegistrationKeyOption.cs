/*
 * Immutable three-way tag: key (variant 0) carries a RegistrationKey, while error (1) and wrongKey
 * (2) carry nothing and are shared singletons. Accessors check the tag before casting, and
 * ToString prints "key(...)", "error" or "wrongKey". Equality and the cached hash combine tag and
 * payload in the same way as the other tagged registration types.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.registration.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RegistrationKeyOption : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1841703205;

    /// <summary>
    /// Cached hash; zero means the hash has not been computed yet.
    /// </summary>
    private int hash;

    /// <summary>
    /// Every createError call returns this instance; CONST_WRONGKEY plays the same role for
    /// createWrongKey.
    /// </summary>
    private static readonly RegistrationKeyOption CONST_ERROR = new RegistrationKeyOption(1);

    private static readonly RegistrationKeyOption CONST_WRONGKEY = new RegistrationKeyOption(2);

    private readonly int variant;

    /// <summary>
    /// Non-null only for the key variant.
    /// </summary>
    private readonly object value;

    private RegistrationKeyOption(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private RegistrationKeyOption(int variant, object value) {
      hash = 0;
      // createKey(null) fails here, so a key state always has a payload.
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.registration.types.RegistrationKeyOption createKey(elmevio.registration.types.RegistrationKey value) {
      return new RegistrationKeyOption(0, value);
    }

    public static elmevio.registration.types.RegistrationKeyOption createError() {
      return CONST_ERROR;
    }

    public static elmevio.registration.types.RegistrationKeyOption createWrongKey() {
      return CONST_WRONGKEY;
    }

    public virtual bool isKey() {
      return variant == 0;
    }

    /// <summary>
    /// Fails unless the tag is key.
    /// </summary>
    public virtual elmevio.registration.types.RegistrationKey asKey() {
      schema.runtime.err.SchemaException.ensure(isKey());
      return (elmevio.registration.types.RegistrationKey) value;
    }

    public virtual bool isError() {
      return variant == 1;
    }

    public virtual bool isWrongKey() {
      return variant == 2;
    }

    /// <summary>
    /// Throws through Err.errM when the tag is none of key, error or wrongKey.
    /// </summary>
    public virtual void match() {
      if (!isKey() && !isError() && !isWrongKey()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isKey()) {
        asKey();
      } else if (isError()) {
      } else if (isWrongKey()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isKey()) {
        // Example: a key of type sdk prints as "key({keyType=sdk})".
        name = new java.lang.StringBuffer().append("key(").append((object) asKey()).append(")").ToString();
      } else if (isError()) {
        name = "error";
      } else if (isWrongKey()) {
        name = "wrongKey";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(RegistrationKeyOption obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Null payloads on both sides count as equal, so error and wrongKey values compare by
      // variant alone.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RegistrationKeyOption && eq((RegistrationKeyOption) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Example: key gives 1601 XOR the key's hash, error gives 1523 XOR TYPE_HASH, and wrongKey
        // gives 1447 XOR TYPE_HASH.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A computed zero is stored as TYPE_HASH, so zero keeps meaning that the hash has not been
        // computed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
