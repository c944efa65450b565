using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;

namespace elmevio.reportschema.clipboard {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class TailIdent : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1907609440;

    private int hash;

    private static readonly TailIdent CONST_NONE = new TailIdent(0);

    private readonly int variant;

    private readonly object value;

    private TailIdent(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private TailIdent(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.reportschema.clipboard.TailIdent createNone() {
      return CONST_NONE;
    }

    public static elmevio.reportschema.clipboard.TailIdent createIdent(elmevio.reportschema.clipboard.TailIdentWithItemIx value) {
      return new TailIdent(1, value);
    }

    public static elmevio.reportschema.clipboard.TailIdent mkIdent(string ident, int itemIx) {
      return createIdent(elmevio.reportschema.clipboard.TailIdentWithItemIx.create(ident, itemIx));
    }

    public virtual bool isNone() {
      return variant == 0;
    }

    public virtual bool isIdent() {
      return variant == 1;
    }

    public virtual elmevio.reportschema.clipboard.TailIdentWithItemIx asIdent() {
      schema.runtime.err.SchemaException.ensure(isIdent());
      return (elmevio.reportschema.clipboard.TailIdentWithItemIx) value;
    }

    public virtual void match() {
      if (!isNone() && !isIdent()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isNone()) {
      } else if (isIdent()) {
        asIdent();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isNone()) {
        name = "none";
      } else if (isIdent()) {
        name = new java.lang.StringBuffer().append("ident(").append((object) asIdent()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(TailIdent obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is TailIdent && eq((TailIdent) obj);
    }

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
