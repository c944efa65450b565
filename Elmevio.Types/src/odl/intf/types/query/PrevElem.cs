/*
 * Immutable two-case value holding either none, with no payload, or a link expression. The integer
 * variant selects the case (0 for none, 1 for link expression) and value holds the payload or
 * null. Only the two factories create instances, and none is always the shared CONST_NONE. Callers
 * test the case with isNone or isLinkExpr before calling asLinkExpr, which refuses the wrong case.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class PrevElem : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1210207102;

    private int hash;

    private static readonly PrevElem CONST_NONE = new PrevElem(0);

    private readonly int variant;

    private readonly object value;

    private PrevElem(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Payload cases reject null, so only the none case has a null value.
    /// </summary>
    private PrevElem(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.query.PrevElem createNone() {
      return CONST_NONE;
    }

    public static elmevio.odl.intf.types.query.PrevElem createLinkExpr(elmevio.odl.intf.types.query.LinkExpr value) {
      return new PrevElem(1, value);
    }

    public virtual bool isNone() {
      return variant == 0;
    }

    public virtual bool isLinkExpr() {
      return variant == 1;
    }

    public virtual elmevio.odl.intf.types.query.LinkExpr asLinkExpr() {
      schema.runtime.err.SchemaException.ensure(isLinkExpr());
      return (elmevio.odl.intf.types.query.LinkExpr) value;
    }

    /// <summary>
    /// Throws for any variant other than the two known cases.
    /// </summary>
    public virtual void match() {
      if (!isNone() && !isLinkExpr()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isNone()) {
      } else if (isLinkExpr()) {
        asLinkExpr();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isNone()) {
        name = "none";
      } else if (isLinkExpr()) {
        name = new java.lang.StringBuffer().append("linkExpr(").append((object) asLinkExpr()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(PrevElem obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Variants must match and payloads are compared with Equals, so two none values, both with
      // null payloads, are equal.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is PrevElem && eq((PrevElem) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The seed depends on the variant, giving 1601 for variant 0 and 1*(1-79)+1601 = 1523 for
        // variant 1. The none case has no payload, so it mixes in TYPE_HASH instead.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // 0 is the marker for a hash not yet computed, so a computed 0 becomes TYPE_HASH.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
