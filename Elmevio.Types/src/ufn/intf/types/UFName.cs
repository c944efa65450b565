/*
 * Holds a name that is one of two variants: a plain string (variant 0) or a RelNames value
 * (variant 1), picked by the two factories. The isX/asX pairs test and unwrap the payload, and asX
 * fails through SchemaException.ensure on the wrong variant. match and matchUnpack walk the same
 * two cases and raise an error for any other tag. Equality compares the tag and the payload, and
 * the hash is computed once and then kept in a mutable field.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFName : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Mixed in only when the payload is absent, and stored in place of a computed hash that comes
    /// out as 0.
    /// </summary>
    private const int TYPE_HASH = -1794422596;

    /// <summary>
    /// Hash cache; 0 means it has not been computed yet.
    /// </summary>
    private int hash;

    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// Private, so the variant is set only through the two factories (0 or 1); a null payload fails
    /// the ensure check.
    /// </summary>
    private UFName(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.ufn.intf.types.UFName createNormal(string value) {
      return new UFName(0, value);
    }

    public static elmevio.ufn.intf.types.UFName createRel(elmevio.ufn.intf.types.RelNames value) {
      return new UFName(1, value);
    }

    public virtual bool isNormal() {
      return variant == 0;
    }

    public virtual string asNormal() {
      schema.runtime.err.SchemaException.ensure(isNormal());
      return (string) value;
    }

    public virtual bool isRel() {
      return variant == 1;
    }

    public virtual elmevio.ufn.intf.types.RelNames asRel() {
      schema.runtime.err.SchemaException.ensure(isRel());
      return (elmevio.ufn.intf.types.RelNames) value;
    }

    /// <summary>
    /// Returns quietly for both known tags and throws through Err.errM for any other tag.
    /// </summary>
    public virtual void match() {
      if (!isNormal() && !isRel()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Calls the accessor for the current tag, which checks the tag again through ensure; the
    /// unwrapped value is discarded.
    /// </summary>
    public virtual void matchUnpack() {
      if (isNormal()) {
        asNormal();
      } else if (isRel()) {
        asRel();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isNormal()) {
        name = new java.lang.StringBuffer().append("normal(").append(asNormal()).append(")").ToString();
      } else if (isRel()) {
        name = new java.lang.StringBuffer().append("rel(").append((object) asRel()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(UFName obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Needs the same tag and payloads equal by Equals; a string payload and a RelNames payload
      // differ in tag, so they never compare equal.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is UFName && eq((UFName) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Seeds from the tag: variant 0 gives 0*(-79)+1601 = 1601 and variant 1 gives 1*(-78)+1601
        // = 1523, so the two variants start apart before the payload hash is XORed in.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          // String payloads are hashed with StringImpl.hashCode, the Java-style string hash,
          // instead of the .NET GetHashCode.
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A result of 0 is stored as TYPE_HASH, so the hash == 0 test above does not force a
        // recompute on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
