using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSVAlign : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 55378384;

    private static readonly RSVAlign CONST_TOP = new RSVAlign(0);

    private static readonly RSVAlign CONST_BOTTOM = new RSVAlign(1);

    private static readonly RSVAlign CONST_MIDDLE = new RSVAlign(2);

    private readonly int variant;

    private RSVAlign(int variant) {
      this.variant = variant;
    }

    public static elmevio.reportschema.document.RSVAlign createTop() {
      return CONST_TOP;
    }

    public static elmevio.reportschema.document.RSVAlign createBottom() {
      return CONST_BOTTOM;
    }

    public static elmevio.reportschema.document.RSVAlign createMiddle() {
      return CONST_MIDDLE;
    }

    public virtual void match() {
      if (!isTop() && !isBottom() && !isMiddle()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isTop() {
      return variant == 0;
    }

    public virtual bool isBottom() {
      return variant == 1;
    }

    public virtual bool isMiddle() {
      return variant == 2;
    }

    public override string ToString() {
      string name;
      if (isTop()) {
        name = "top";
      } else if (isBottom()) {
        name = "bottom";
      } else if (isMiddle()) {
        name = "middle";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(RSVAlign obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is RSVAlign && eq((RSVAlign) obj);
    }

    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
