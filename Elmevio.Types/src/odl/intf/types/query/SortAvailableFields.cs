/*
 * Represents an immutable two-case value: either none, held as one shared instance, or an
 * EntityRef carried in the value field. Callers build it only through the static factories. They
 * test the case with isNone or isEntityRef and read the payload with asEntityRef, which checks the
 * case first. Equality compares the case number and the payload, and the hash code is computed on
 * first use and kept in the hash field.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SortAvailableFields : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Mixed into the hash when there is no payload, and stored in place of a computed hash of 0.
    /// </summary>
    private const int TYPE_HASH = -781200060;

    /// <summary>
    /// Cached hash code; 0 means it has not been computed yet.
    /// </summary>
    private int hash;

    private static readonly SortAvailableFields CONST_NONE = new SortAvailableFields(0);

    private readonly int variant;

    private readonly object value;

    private SortAvailableFields(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private SortAvailableFields(int variant, object value) {
      hash = 0;
      // Payload cases must carry a non-null value; the none case uses the other constructor
      // instead.
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.query.SortAvailableFields createNone() {
      return CONST_NONE;
    }

    public static elmevio.odl.intf.types.query.SortAvailableFields createEntityRef(elmevio.odl.intf.types.erschema.EntityRef value) {
      return new SortAvailableFields(1, value);
    }

    public virtual bool isNone() {
      return variant == 0;
    }

    public virtual bool isEntityRef() {
      return variant == 1;
    }

    public virtual elmevio.odl.intf.types.erschema.EntityRef asEntityRef() {
      schema.runtime.err.SchemaException.ensure(isEntityRef());
      return (elmevio.odl.intf.types.erschema.EntityRef) value;
    }

    public virtual void match() {
      if (!isNone() && !isEntityRef()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      // Walks the same cases as match, but also calls asEntityRef for the entityRef case so the
      // payload cast runs; none has nothing to unpack.
      if (isNone()) {
      } else if (isEntityRef()) {
        asEntityRef();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isNone()) {
        name = "none";
      } else if (isEntityRef()) {
        name = new java.lang.StringBuffer().append("entityRef(").append((object) asEntityRef()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(SortAvailableFields obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Two values match when their case numbers match and their payloads are both null or are
      // Equals. The identity check above already returns early for the shared none instance.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is SortAvailableFields && eq((SortAvailableFields) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Example: none has variant 0, so h starts at 0*(0-79)+1601 = 1601 and is then XORed with
        // TYPE_HASH. entityRef has variant 1, so h starts at 1*(1-79)+1601 = 1523 and is then
        // XORed with the payload's hash.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A stored 0 would look uncomputed and be recalculated on every call, so TYPE_HASH is
        // stored instead.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
