using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EnvRefKind : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 316103994;

    private int hash;

    private readonly int variant;

    private readonly object value;

    private EnvRefKind(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.query.EnvRefKind createParam(string value) {
      return new EnvRefKind(0, value);
    }

    public static elmevio.odl.intf.types.query.EnvRefKind createLocal(elmevio.odl.intf.types.query.LocalEnvRef value) {
      return new EnvRefKind(1, value);
    }

    public static elmevio.odl.intf.types.query.EnvRefKind mkLocal(int stackIx, int itemIx) {
      return createLocal(elmevio.odl.intf.types.query.LocalEnvRef.create(stackIx, itemIx));
    }

    public virtual bool isParam() {
      return variant == 0;
    }

    public virtual string asParam() {
      schema.runtime.err.SchemaException.ensure(isParam());
      return (string) value;
    }

    public virtual bool isLocal() {
      return variant == 1;
    }

    public virtual elmevio.odl.intf.types.query.LocalEnvRef asLocal() {
      schema.runtime.err.SchemaException.ensure(isLocal());
      return (elmevio.odl.intf.types.query.LocalEnvRef) value;
    }

    public virtual void match() {
      if (!isParam() && !isLocal()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isParam()) {
        asParam();
      } else if (isLocal()) {
        asLocal();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isParam()) {
        name = new java.lang.StringBuffer().append("param(").append(asParam()).append(")").ToString();
      } else if (isLocal()) {
        name = new java.lang.StringBuffer().append("local(").append((object) asLocal()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(EnvRefKind obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is EnvRefKind && eq((EnvRefKind) obj);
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
