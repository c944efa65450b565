/*
 * Represents an immutable value with two cases: a Viewport in the shown case (variant 0) or a
 * ViewportDim in the hidden case (variant 1). Callers can only build instances through createShown
 * or createHidden, because the constructor is private. They test the case with isShown or isHidden
 * and then read the payload with the matching accessor, which checks the case before casting.
 * Equality and hashing combine the case tag with the payload, and the hash is computed once and
 * cached in the instance.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.types;
using elmevio.logic.intf.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;
using elmevio.ufn.intf.types;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;
using elmevio.reportschema.clipboard;
using elmevio.convertschema;
using elmevio.config;
using elmevio.reportschema;
using elmevio.odl.intf.types.server;
using elmevio.reportschema.fileFormat;
using elmevio.sybelia.intf.types;
using elmevio.registration.types;
using elmevio.renderschema;
using elmevio.reportschema.repository;

namespace elmevio.logic.intf.appliers {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ViewportDoc : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Fallback hash stored when the computed hash comes out as zero. It is also XORed into the
    /// seed when there is no payload.
    /// </summary>
    private const int TYPE_HASH = -398511470;

    /// <summary>
    /// Cached hash, where zero means it has not been computed yet. GetHashCode fills it on first
    /// use.
    /// </summary>
    private int hash;

    /// <summary>
    /// Case tag, 0 for shown and 1 for hidden. Every query, accessor, ToString and eq branches on
    /// it.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// Rejects a null payload through SchemaException.ensure. Together with the two factories, this
    /// means every instance carries a payload whose type matches its tag.
    /// </summary>
    private ViewportDoc(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.logic.intf.appliers.ViewportDoc createShown(Viewport value) {
      return new ViewportDoc(0, value);
    }

    public static elmevio.logic.intf.appliers.ViewportDoc createHidden(elmevio.logic.intf.appliers.ViewportDim value) {
      return new ViewportDoc(1, value);
    }

    public virtual bool isShown() {
      return variant == 0;
    }

    /// <summary>
    /// Checks the tag through SchemaException.ensure before casting, so a hidden value is never
    /// read as a Viewport.
    /// </summary>
    public virtual Viewport asShown() {
      schema.runtime.err.SchemaException.ensure(isShown());
      return (Viewport) value;
    }

    public virtual bool isHidden() {
      return variant == 1;
    }

    public virtual elmevio.logic.intf.appliers.ViewportDim asHidden() {
      schema.runtime.err.SchemaException.ensure(isHidden());
      return (elmevio.logic.intf.appliers.ViewportDim) value;
    }

    public virtual void match() {
      if (!isShown() && !isHidden()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Checks the tag like match does, and also runs the accessor for that case so its tag check is
    /// performed. The returned payload is discarded.
    /// </summary>
    public virtual void matchUnpack() {
      if (isShown()) {
        asShown();
      } else if (isHidden()) {
        asHidden();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isShown()) {
        name = new java.lang.StringBuffer().append("shown(").append((object) asShown()).append(")").ToString();
      } else if (isHidden()) {
        name = new java.lang.StringBuffer().append("hidden(").append((object) asHidden()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(ViewportDoc obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Requires the same case tag and payloads that are equal by the payload's own Equals.
      // Identical references were already accepted above without any comparison.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is ViewportDoc && eq((ViewportDoc) obj);
    }

    /// <summary>
    /// The seed comes from the tag: variant 0 gives 0*(0-79)+1601 = 1601, and variant 1 gives
    /// 1*(1-79)+1601 = 1523. The payload hash is then XORed into it. A zero result is replaced by
    /// TYPE_HASH so that the cache test here does not recompute it on every call.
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
