/*
 * Represents a choice between a one-way and a two-way relation name as a tag plus one payload
 * object: variant 0 carries a OneWayRelName and variant 1 a TwoWayRelName. Instances come only
 * from createOneWay and createTwoWay, which fix the tag. The asOneWay or asTwoWay accessor must
 * match the tag, or SchemaException.ensure fails. Equality compares the tag and then the payload,
 * and the hash is computed once and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RelNames : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -507901361;

    /// <summary>
    /// Cached hash. A value of 0 means not yet computed, which is why GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// Only the factories call this, each passing its own tag; a null payload is rejected here.
    /// </summary>
    private RelNames(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.ufn.intf.types.RelNames createOneWay(elmevio.ufn.intf.types.OneWayRelName value) {
      return new RelNames(0, value);
    }

    public static elmevio.ufn.intf.types.RelNames createTwoWay(elmevio.ufn.intf.types.TwoWayRelName value) {
      return new RelNames(1, value);
    }

    public virtual bool isOneWay() {
      return variant == 0;
    }

    public virtual elmevio.ufn.intf.types.OneWayRelName asOneWay() {
      schema.runtime.err.SchemaException.ensure(isOneWay());
      return (elmevio.ufn.intf.types.OneWayRelName) value;
    }

    public virtual bool isTwoWay() {
      return variant == 1;
    }

    public virtual elmevio.ufn.intf.types.TwoWayRelName asTwoWay() {
      schema.runtime.err.SchemaException.ensure(isTwoWay());
      return (elmevio.ufn.intf.types.TwoWayRelName) value;
    }

    public virtual void match() {
      if (!isOneWay() && !isTwoWay()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Calls the accessor for the current tag so that its ensure check runs; the returned payload
    /// is discarded.
    /// </summary>
    public virtual void matchUnpack() {
      if (isOneWay()) {
        asOneWay();
      } else if (isTwoWay()) {
        asTwoWay();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isOneWay()) {
        name = new java.lang.StringBuffer().append("oneWay(").append((object) asOneWay()).append(")").ToString();
      } else if (isTwoWay()) {
        name = new java.lang.StringBuffer().append("twoWay(").append((object) asTwoWay()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(RelNames obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The tag is checked first, so instances with different tags are never equal, even if their
      // payloads compare equal.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RelNames && eq((RelNames) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Tag-dependent seed: variant 0 gives 0 * -79 + 1601 = 1601 and variant 1 gives 1 * -78 +
        // 1601 = 1523, so the two variants start from different values before the payload hash is
        // mixed in.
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
