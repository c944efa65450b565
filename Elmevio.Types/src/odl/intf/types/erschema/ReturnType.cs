/*
 * Represents a return type as a tagged value with three variants: 0 is simple and carries a
 * DataType, 1 is table and 2 is unknown. The table and unknown factories hand out shared static
 * instances, while createSimple builds a new one each call. The is-methods test the variant
 * number, and asSimple insists on variant 0 before casting. eq compares variant and payload, the
 * payload through Equals. GetHashCode derives a base from the variant and caches the result in the
 * hash field.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ReturnType : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -964295510;

    private int hash;

    private static readonly ReturnType CONST_TABLE = new ReturnType(1);

    private static readonly ReturnType CONST_UNKNOWN = new ReturnType(2);

    /// <summary>
    /// Variant tag: 0 simple, 1 table, 2 unknown. Every is-method and ToString branch keys off this
    /// number.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Null for table and unknown. For simple, the two-argument constructor guarantees a non-null
    /// payload.
    /// </summary>
    private readonly object value;

    private ReturnType(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private ReturnType(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.erschema.ReturnType createSimple(elmevio.odl.intf.types.datatypes.DataType value) {
      return new ReturnType(0, value);
    }

    public static elmevio.odl.intf.types.erschema.ReturnType createTable() {
      return CONST_TABLE;
    }

    public static elmevio.odl.intf.types.erschema.ReturnType createUnknown() {
      return CONST_UNKNOWN;
    }

    public virtual bool isSimple() {
      return variant == 0;
    }

    /// <summary>
    /// Throws a SchemaException when the variant is not simple, instead of returning a null
    /// payload.
    /// </summary>
    public virtual elmevio.odl.intf.types.datatypes.DataType asSimple() {
      schema.runtime.err.SchemaException.ensure(isSimple());
      return (elmevio.odl.intf.types.datatypes.DataType) value;
    }

    public virtual bool isTable() {
      return variant == 1;
    }

    public virtual bool isUnknown() {
      return variant == 2;
    }

    /// <summary>
    /// Throws via Err.errM when the variant is none of the three known ones.
    /// </summary>
    public virtual void match() {
      if (!isSimple() && !isTable() && !isUnknown()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isSimple()) {
        // Called for its variant check; the payload itself is discarded.
        asSimple();
      } else if (isTable()) {
      } else if (isUnknown()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isSimple()) {
        name = new java.lang.StringBuffer().append("simple(").append((object) asSimple()).append(")").ToString();
      } else if (isTable()) {
        name = "table";
      } else if (isUnknown()) {
        name = "unknown";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(ReturnType obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Same variant, and payloads either both null or equal by Equals. Two simple types therefore
      // compare by DataType.Equals, not by reference.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is ReturnType && eq((ReturnType) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Base per variant: table gives 1*(1-79)+1601 = 1523, unknown gives 2*(2-79)+1601 = 1447,
        // and simple gives 1601 before its payload hash is XORed in.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          // Payload-less variants mix in TYPE_HASH instead of a value hash.
          h ^= TYPE_HASH;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
