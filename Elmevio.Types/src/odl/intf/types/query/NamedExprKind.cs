/*
 * Models a choice among three forms of a named expression: unsupported with no payload, baseRef
 * carrying a ForExpr, and varRef carrying an RSQueryVarRef. The int variant selects the form (0,
 * 1, 2) and value holds the payload; asBaseRef and asVarRef check the variant before casting, so
 * reading the wrong form fails instead of returning a mistyped object.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class NamedExprKind : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -663320222;

    private int hash;

    /// <summary>
    /// Single shared instance for the payload-free form; createUnsupported returns it on every
    /// call.
    /// </summary>
    private static readonly NamedExprKind CONST_UNSUPPORTED = new NamedExprKind(0);

    private readonly int variant;

    private readonly object value;

    private NamedExprKind(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Payload forms require a non-null value, which keeps a null value reserved for the
    /// unsupported form.
    /// </summary>
    private NamedExprKind(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.query.NamedExprKind createUnsupported() {
      return CONST_UNSUPPORTED;
    }

    public static elmevio.odl.intf.types.query.NamedExprKind createBaseRef(elmevio.odl.intf.types.query.ForExpr value) {
      return new NamedExprKind(1, value);
    }

    public static elmevio.odl.intf.types.query.NamedExprKind createVarRef(elmevio.odl.intf.types.query.RSQueryVarRef value) {
      return new NamedExprKind(2, value);
    }

    public virtual bool isUnsupported() {
      return variant == 0;
    }

    public virtual bool isBaseRef() {
      return variant == 1;
    }

    public virtual elmevio.odl.intf.types.query.ForExpr asBaseRef() {
      schema.runtime.err.SchemaException.ensure(isBaseRef());
      return (elmevio.odl.intf.types.query.ForExpr) value;
    }

    public virtual bool isVarRef() {
      return variant == 2;
    }

    public virtual elmevio.odl.intf.types.query.RSQueryVarRef asVarRef() {
      schema.runtime.err.SchemaException.ensure(isVarRef());
      return (elmevio.odl.intf.types.query.RSQueryVarRef) value;
    }

    /// <summary>
    /// Throws through ocean.common.Err.errM when the variant is none of 0, 1 or 2; the factories
    /// here only produce those three.
    /// </summary>
    public virtual void match() {
      if (!isUnsupported() && !isBaseRef() && !isVarRef()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Walks the same branches as match but also calls the active form's accessor, so its variant
    /// check and cast run; the results are discarded.
    /// </summary>
    public virtual void matchUnpack() {
      if (isUnsupported()) {
      } else if (isBaseRef()) {
        asBaseRef();
      } else if (isVarRef()) {
        asVarRef();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isUnsupported()) {
        name = "unsupported";
      } else if (isBaseRef()) {
        name = new java.lang.StringBuffer().append("baseRef(").append((object) asBaseRef()).append(")").ToString();
      } else if (isVarRef()) {
        name = new java.lang.StringBuffer().append("varRef(").append((object) asVarRef()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(NamedExprKind obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Equal when the variants match and the payloads are both null or equal by Equals.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is NamedExprKind && eq((NamedExprKind) obj);
    }

    /// <summary>
    /// Seeds from the variant: 0 gives 1601, 1 gives 1*(1-79)+1601 = 1523, 2 gives 2*(2-79)+1601 =
    /// 1447. The payload hash is XORed in, strings going through StringImpl.hashCode; with no
    /// payload TYPE_HASH is XORed instead. A zero result is swapped for TYPE_HASH to keep 0 free as
    /// the cache marker.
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
