using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSTextIndent : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1865116326;

    private int hash;

    private static readonly RSTextIndent CONST_NONE = new RSTextIndent(0);

    private readonly int variant;

    private readonly object value;

    private RSTextIndent(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private RSTextIndent(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.reportschema.document.RSTextIndent createNone() {
      return CONST_NONE;
    }

    public static elmevio.reportschema.document.RSTextIndent createFirstLine(elmevio.reportschema.@base.Length value) {
      return new RSTextIndent(1, value);
    }

    public static elmevio.reportschema.document.RSTextIndent createHanging(elmevio.reportschema.@base.Length value) {
      return new RSTextIndent(2, value);
    }

    public virtual bool isNone() {
      return variant == 0;
    }

    public virtual bool isFirstLine() {
      return variant == 1;
    }

    public virtual elmevio.reportschema.@base.Length asFirstLine() {
      schema.runtime.err.SchemaException.ensure(isFirstLine());
      return (elmevio.reportschema.@base.Length) value;
    }

    public virtual bool isHanging() {
      return variant == 2;
    }

    public virtual elmevio.reportschema.@base.Length asHanging() {
      schema.runtime.err.SchemaException.ensure(isHanging());
      return (elmevio.reportschema.@base.Length) value;
    }

    public virtual void match() {
      if (!isNone() && !isFirstLine() && !isHanging()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isNone()) {
      } else if (isFirstLine()) {
        asFirstLine();
      } else if (isHanging()) {
        asHanging();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isNone()) {
        name = "none";
      } else if (isFirstLine()) {
        name = new java.lang.StringBuffer().append("firstLine(").append((object) asFirstLine()).append(")").ToString();
      } else if (isHanging()) {
        name = new java.lang.StringBuffer().append("hanging(").append((object) asHanging()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(RSTextIndent obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RSTextIndent && eq((RSTextIndent) obj);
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
