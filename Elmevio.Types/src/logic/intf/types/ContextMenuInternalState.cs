/*
 * Models the context menu as a three-case tagged union: closed, opening or opened. Opening and
 * opened carry an OpenContextMenuState, and closed carries no payload. The case is stored as an
 * int tag, and the payload is kept as an object that is read back through the asOpening or
 * asOpened accessors, which first check the tag. Callers test the case with the is-methods before
 * unpacking it, and ToString, eq and GetHashCode all dispatch on the tag.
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
  public class ContextMenuInternalState : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 866200294;

    private int hash;

    /// <summary>
    /// Shared instance for the closed case, so every createClosed call returns this same object.
    /// </summary>
    private static readonly ContextMenuInternalState CONST_CLOSED = new ContextMenuInternalState(0);

    private readonly int variant;

    /// <summary>
    /// This is null only for tag 0. Tags 1 and 2 go through the two-argument constructor, which
    /// checks that the value is non-null.
    /// </summary>
    private readonly object value;

    private ContextMenuInternalState(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private ContextMenuInternalState(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.logic.intf.types.ContextMenuInternalState createClosed() {
      return CONST_CLOSED;
    }

    public static elmevio.logic.intf.types.ContextMenuInternalState createOpening(elmevio.logic.intf.types.OpenContextMenuState value) {
      // Tag 1 means opening. The state object is kept as it is, with no copy made.
      return new ContextMenuInternalState(1, value);
    }

    public static elmevio.logic.intf.types.ContextMenuInternalState createOpened(elmevio.logic.intf.types.OpenContextMenuState value) {
      return new ContextMenuInternalState(2, value);
    }

    public virtual bool isClosed() {
      return variant == 0;
    }

    public virtual bool isOpening() {
      return variant == 1;
    }

    /// <summary>
    /// Raises a SchemaException through ensure when the tag is not 1, so always call isOpening
    /// first.
    /// </summary>
    public virtual elmevio.logic.intf.types.OpenContextMenuState asOpening() {
      schema.runtime.err.SchemaException.ensure(isOpening());
      return (elmevio.logic.intf.types.OpenContextMenuState) value;
    }

    public virtual bool isOpened() {
      return variant == 2;
    }

    public virtual elmevio.logic.intf.types.OpenContextMenuState asOpened() {
      schema.runtime.err.SchemaException.ensure(isOpened());
      return (elmevio.logic.intf.types.OpenContextMenuState) value;
    }

    public virtual void match() {
      if (!isClosed() && !isOpening() && !isOpened()) {
        // Only a tag outside 0 to 2 reaches this throw, and none of the factories produce such a
        // tag.
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Calls the accessor for the current case and discards the result, so the accessor's tag check
    /// still runs.
    /// </summary>
    public virtual void matchUnpack() {
      if (isClosed()) {
      } else if (isOpening()) {
        asOpening();
      } else if (isOpened()) {
        asOpened();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Gives closed, opening(&lt;state&gt;) or opened(&lt;state&gt;).
    /// </summary>
    public override string ToString() {
      string name;
      if (isClosed()) {
        name = "closed";
      } else if (isOpening()) {
        name = new java.lang.StringBuffer().append("opening(").append((object) asOpening()).append(")").ToString();
      } else if (isOpened()) {
        name = new java.lang.StringBuffer().append("opened(").append((object) asOpened()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(ContextMenuInternalState obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The tags must match, and the payloads are then compared with Equals. Two closed states are
      // equal when both values are null.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is ContextMenuInternalState && eq((ContextMenuInternalState) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The tag is turned into a base number: tag 0 gives 1601, tag 1 gives 1*(1-79)+1601 =
        // 1523, and tag 2 gives 2*(2-79)+1601 = 1447.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          // With no payload, as in the closed case, the type seed is mixed in so that the result
          // is not just 1601.
          h ^= TYPE_HASH;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
