/*
 * Describes an optional enum default: the none case is a shared constant with no payload, and the
 * value case carries a string. Constructing the value case rejects null, and asValue checks the
 * tag before returning the string. match and matchUnpack throw through Err.errM for any unknown
 * tag. Equality and the cached hash both use the tag together with the carried string.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EnumDefault : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -693760544;

    private int hash;

    private static readonly EnumDefault CONST_NONE = new EnumDefault(0);

    private readonly int variant;

    /// <summary>
    /// Holds the string for the value variant. It is null for none.
    /// </summary>
    private readonly object value;

    private EnumDefault(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Null payloads fail SchemaException.ensure, so createValue(null) throws.
    /// </summary>
    private EnumDefault(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.ufn.intf.types.EnumDefault createNone() {
      return CONST_NONE;
    }

    public static elmevio.ufn.intf.types.EnumDefault createValue(string value) {
      return new EnumDefault(1, value);
    }

    public virtual bool isNone() {
      return variant == 0;
    }

    public virtual bool isValue() {
      return variant == 1;
    }

    /// <summary>
    /// Valid on the value variant alone; check isValue first or SchemaException.ensure fails.
    /// </summary>
    public virtual string asValue() {
      schema.runtime.err.SchemaException.ensure(isValue());
      return (string) value;
    }

    public virtual void match() {
      if (!isNone() && !isValue()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isNone()) {
      } else if (isValue()) {
        asValue();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isNone()) {
        name = "none";
      } else if (isValue()) {
        // A value holding red prints as value(red).
        name = new java.lang.StringBuffer().append("value(").append(asValue()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(EnumDefault obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Tags must match. Payloads then compare by content, with null equal only to null.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is EnumDefault && eq((EnumDefault) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // none seeds with 1601 and value with 1523 (1*(1-79)+1601). value then XORs in the string
        // hash, while none XORs in TYPE_HASH instead.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A zero hash is remapped to TYPE_HASH to keep the cache's not-computed marker meaningful.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
