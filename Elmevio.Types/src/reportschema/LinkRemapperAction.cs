/*
 * Holds exactly one of two action values, a LinkToAction or a LinkToValueAction, marked by an
 * integer tag named variant. The two static factories are the only way callers can build an
 * instance, so the tag is 0 or 1 and the payload has the matching type. Callers test with isLinkTo
 * or isLinkToValue before calling the matching as accessor, which checks the tag again before
 * casting. Equality, the string form and a hash cached on first use are all derived from the tag
 * and the payload.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.reportschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class LinkRemapperAction : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -848771004;

    /// <summary>
    /// Cached hash; 0 means it has not been computed yet, and GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly int variant;

    /// <summary>
    /// Payload whose runtime type is set by variant: 0 holds a LinkToAction and 1 holds a
    /// LinkToValueAction.
    /// </summary>
    private readonly object value;

    private LinkRemapperAction(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.reportschema.LinkRemapperAction createLinkTo(elmevio.reportschema.LinkToAction value) {
      return new LinkRemapperAction(0, value);
    }

    public static elmevio.reportschema.LinkRemapperAction createLinkToValue(elmevio.reportschema.LinkToValueAction value) {
      return new LinkRemapperAction(1, value);
    }

    public virtual bool isLinkTo() {
      return variant == 0;
    }

    public virtual elmevio.reportschema.LinkToAction asLinkTo() {
      schema.runtime.err.SchemaException.ensure(isLinkTo());
      return (elmevio.reportschema.LinkToAction) value;
    }

    public virtual bool isLinkToValue() {
      return variant == 1;
    }

    public virtual elmevio.reportschema.LinkToValueAction asLinkToValue() {
      schema.runtime.err.SchemaException.ensure(isLinkToValue());
      return (elmevio.reportschema.LinkToValueAction) value;
    }

    public virtual void match() {
      if (!isLinkTo() && !isLinkToValue()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isLinkTo()) {
        asLinkTo();
      } else if (isLinkToValue()) {
        asLinkToValue();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isLinkTo()) {
        name = new java.lang.StringBuffer().append("linkTo(").append((object) asLinkTo()).append(")").ToString();
      } else if (isLinkToValue()) {
        name = new java.lang.StringBuffer().append("linkToValue(").append((object) asLinkToValue()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(LinkRemapperAction obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Instances with different tags are unequal even if their payloads compare equal; otherwise
      // the payloads' own Equals decides.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is LinkRemapperAction && eq((LinkRemapperAction) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Seed from the tag: variant 0 gives 0*(-79)+1601 = 1601 and variant 1 gives 1*(-78)+1601
        // = 1523, so the two variants start from different values before the payload hash is mixed
        // in.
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
