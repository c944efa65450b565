/*
 * Two-variant key holding one non-null string: an entity key (tag 0) or a value key (tag 1). The
 * tag decides which accessor may read the string, so the same text under different tags gives keys
 * that are not eq. Equality compares tag and string, and the hash mixes a tag-derived seed with
 * the string hash and caches the result.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.logic.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ODDLParamKey : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 504434383;

    private int hash;

    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// Every instance must carry a string, so createEntity(null) and createValue(null) fail here.
    /// </summary>
    private ODDLParamKey(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.logic.intf.types.ODDLParamKey createEntity(string value) {
      return new ODDLParamKey(0, value);
    }

    public static elmevio.logic.intf.types.ODDLParamKey createValue(string value) {
      return new ODDLParamKey(1, value);
    }

    public virtual bool isEntity() {
      return variant == 0;
    }

    /// <summary>
    /// Requires isEntity and fails through ensure otherwise; asValue below follows the same rule
    /// for the value tag.
    /// </summary>
    public virtual string asEntity() {
      schema.runtime.err.SchemaException.ensure(isEntity());
      return (string) value;
    }

    public virtual bool isValue() {
      return variant == 1;
    }

    public virtual string asValue() {
      schema.runtime.err.SchemaException.ensure(isValue());
      return (string) value;
    }

    public virtual void match() {
      if (!isEntity() && !isValue()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Reads the string through whichever accessor matches the tag, which runs that accessor's tag
    /// check; the else branch is reached only for a tag other than 0 or 1.
    /// </summary>
    public virtual void matchUnpack() {
      if (isEntity()) {
        asEntity();
      } else if (isValue()) {
        asValue();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isEntity()) {
        name = new java.lang.StringBuffer().append("entity(").append(asEntity()).append(")").ToString();
      } else if (isValue()) {
        name = new java.lang.StringBuffer().append("value(").append(asValue()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(ODDLParamKey obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Keys are equal only when both tag and string match: createEntity("a") is not eq to
      // createValue("a").
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is ODDLParamKey && eq((ODDLParamKey) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The seed is 1601 for entity and 1 * (1 - 79) + 1601 = 1523 for value, and the string
        // hash is XORed on top. The two variants of one string therefore hash differently.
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
