/*
 * Picks the last part of a field path as one of two cases: an element step holding an XPathStep
 * (variant 0) or an attribute holding an XPathNameTest (variant 1). The constructor rejects a null
 * value, the factories fix the variant, and the as* accessors check it before casting. XPathField
 * holds one of these as its last part. Equality, ToString and the cached hash follow the
 * variant-plus-value scheme shared with XMLPrimKey.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XPathFieldAccessor : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1418907588;

    private int hash;

    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// Only the two factories call this, so each instance holds a non-null value of the type
    /// matching its variant.
    /// </summary>
    private XPathFieldAccessor(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.erschema.XPathFieldAccessor createElement(elmevio.odl.intf.types.erschema.XPathStep value) {
      return new XPathFieldAccessor(0, value);
    }

    public static elmevio.odl.intf.types.erschema.XPathFieldAccessor createAttr(elmevio.odl.intf.types.erschema.XPathNameTest value) {
      return new XPathFieldAccessor(1, value);
    }

    public virtual bool isElement() {
      return variant == 0;
    }

    /// <summary>
    /// Fails through SchemaException.ensure on an attribute accessor, so callers should test
    /// isElement first.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.XPathStep asElement() {
      schema.runtime.err.SchemaException.ensure(isElement());
      return (elmevio.odl.intf.types.erschema.XPathStep) value;
    }

    public virtual bool isAttr() {
      return variant == 1;
    }

    public virtual elmevio.odl.intf.types.erschema.XPathNameTest asAttr() {
      schema.runtime.err.SchemaException.ensure(isAttr());
      return (elmevio.odl.intf.types.erschema.XPathNameTest) value;
    }

    public virtual void match() {
      if (!isElement() && !isAttr()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Calls the matching accessor only for its variant check and discards the result.
    /// </summary>
    public virtual void matchUnpack() {
      if (isElement()) {
        asElement();
      } else if (isAttr()) {
        asAttr();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isElement()) {
        name = new java.lang.StringBuffer().append("element(").append((object) asElement()).append(")").ToString();
      } else if (isAttr()) {
        name = new java.lang.StringBuffer().append("attr(").append((object) asAttr()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(XPathFieldAccessor obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Requires the same variant and an equal payload through the payload's Equals, so an element
      // never equals an attribute.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is XPathFieldAccessor && eq((XPathFieldAccessor) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Seeds 1601 for an element and 1523 for an attribute, then XORs in the payload's hash.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // Zero marks the cache as empty, so a zero result is replaced by TYPE_HASH.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
