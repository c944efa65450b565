/*
 * Two-case option over an entity reference: entity (tag 0) holds a non-null EntityRef, and unknown
 * (tag 1) holds nothing. createUnknown always returns the one shared CONST_UNKNOWN instance, while
 * createEntity makes a new value on each call. Equality compares tag and payload, so any two
 * unknowns are equal, and two entities are equal when their EntityRefs are Equals. Hashes are
 * cached after the first call.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EntityRefOption : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1984899547;

    private int hash;

    /// <summary>
    /// Built through the one-argument constructor, which leaves value null. Every createUnknown
    /// call returns this instance.
    /// </summary>
    private static readonly EntityRefOption CONST_UNKNOWN = new EntityRefOption(1);

    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// Payload-free constructor, used only to build the unknown singleton.
    /// </summary>
    private EntityRefOption(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private EntityRefOption(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.query.EntityRefOption createEntity(elmevio.odl.intf.types.erschema.EntityRef value) {
      return new EntityRefOption(0, value);
    }

    public static elmevio.odl.intf.types.query.EntityRefOption createUnknown() {
      return CONST_UNKNOWN;
    }

    public virtual bool isEntity() {
      return variant == 0;
    }

    public virtual elmevio.odl.intf.types.erschema.EntityRef asEntity() {
      schema.runtime.err.SchemaException.ensure(isEntity());
      return (elmevio.odl.intf.types.erschema.EntityRef) value;
    }

    public virtual bool isUnknown() {
      return variant == 1;
    }

    public virtual void match() {
      if (!isEntity() && !isUnknown()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// The unknown branch is empty because there is no payload to unpack.
    /// </summary>
    public virtual void matchUnpack() {
      if (isEntity()) {
        asEntity();
      } else if (isUnknown()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isEntity()) {
        name = new java.lang.StringBuffer().append("entity(").append((object) asEntity()).append(")").ToString();
      } else if (isUnknown()) {
        name = "unknown";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(EntityRefOption obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // For unknown, both values are null, so the null branch decides the result. An unknown
      // compared with an entity fails on the tag first.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is EntityRefOption && eq((EntityRefOption) obj);
    }

    /// <summary>
    /// For unknown the value is null, so the hash is (1*(1-79)+1601) ^ TYPE_HASH, which is 1523 XOR
    /// TYPE_HASH. Entity values start from 1601 and XOR in the EntityRef hash.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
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
