/*
 * Represents a definition that is either given inline as an XSDDefElem, variant 0, or named by a
 * reference string, variant 1. Both variants carry a payload, which the single constructor
 * requires to be non-null, and only the two create methods call that constructor. Callers check
 * isDefined or isRef and then call the matching accessor, which fails through
 * SchemaException.ensure on the other variant. Equality compares variant and payload, and the hash
 * is cached on first use.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XSDDef : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1696855396;

    /// <summary>
    /// Cached hash; zero means it has not been computed yet.
    /// </summary>
    private int hash;

    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// Unlike XPathStep and XPathNameTest, there is no payload-free variant and no shared constant
    /// here.
    /// </summary>
    private XSDDef(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.erschema.XSDDef createDefined(elmevio.odl.intf.types.erschema.XSDDefElem value) {
      return new XSDDef(0, value);
    }

    public static elmevio.odl.intf.types.erschema.XSDDef createRef(string value) {
      return new XSDDef(1, value);
    }

    public virtual bool isDefined() {
      return variant == 0;
    }

    public virtual elmevio.odl.intf.types.erschema.XSDDefElem asDefined() {
      schema.runtime.err.SchemaException.ensure(isDefined());
      return (elmevio.odl.intf.types.erschema.XSDDefElem) value;
    }

    public virtual bool isRef() {
      return variant == 1;
    }

    public virtual string asRef() {
      schema.runtime.err.SchemaException.ensure(isRef());
      return (string) value;
    }

    /// <summary>
    /// Throws when the variant is neither of the two known values; both create methods produce one
    /// of them.
    /// </summary>
    public virtual void match() {
      if (!isDefined() && !isRef()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Runs the accessor of the active variant, exercising its ensure check; any other variant
    /// throws.
    /// </summary>
    public virtual void matchUnpack() {
      if (isDefined()) {
        asDefined();
      } else if (isRef()) {
        asRef();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isDefined()) {
        name = new java.lang.StringBuffer().append("defined(").append((object) asDefined()).append(")").ToString();
      } else if (isRef()) {
        name = new java.lang.StringBuffer().append("ref(").append(asRef()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(XSDDef obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // A ref and a defined value never compare equal, because the variant is compared before the
      // payload.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is XSDDef && eq((XSDDef) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Starts from 1601 for variant 0 or 1523 for variant 1, then XORs in the payload's hash; a
        // string ref is hashed with StringImpl.hashCode.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // Zero maps to TYPE_HASH, so the cache check treats the value as computed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
