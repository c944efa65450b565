using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EnvRef : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 2080596102;

    private int hash;

    private readonly elmevio.odl.intf.types.query.EnvRefKind @ref;

    private readonly elmevio.odl.intf.types.erschema.EntityRef type;

    private EnvRef(elmevio.odl.intf.types.query.EnvRefKind @ref, elmevio.odl.intf.types.erschema.EntityRef type) {
      hash = 0;
      this.@ref = @ref;
      this.type = type;
    }

    public static elmevio.odl.intf.types.query.EnvRef create(elmevio.odl.intf.types.query.EnvRefKind @ref, elmevio.odl.intf.types.erschema.EntityRef type) {
      schema.runtime.err.SchemaException.ensure(@ref != null);
      schema.runtime.err.SchemaException.ensure(type != null);
      return new EnvRef(@ref, type);
    }

    public virtual elmevio.odl.intf.types.query.EnvRefKind getRef() {
      return @ref;
    }

    public virtual elmevio.odl.intf.types.erschema.EntityRef getType() {
      return type;
    }

    public virtual elmevio.odl.intf.types.query.EnvRef setRef(elmevio.odl.intf.types.query.EnvRefKind @ref) {
      schema.runtime.err.SchemaException.ensure(@ref != null);
      return new EnvRef(@ref, type);
    }

    public virtual elmevio.odl.intf.types.query.EnvRef setType(elmevio.odl.intf.types.erschema.EntityRef type) {
      schema.runtime.err.SchemaException.ensure(type != null);
      return new EnvRef(@ref, type);
    }

    public override bool Equals(object obj) {
      return obj is EnvRef && eq((EnvRef) obj);
    }

    public virtual bool eq(EnvRef obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqRef(this, obj) && eqType(this, obj);
    }

    private static bool eqRef(elmevio.odl.intf.types.query.EnvRef o1, elmevio.odl.intf.types.query.EnvRef o2) {
      elmevio.odl.intf.types.query.EnvRefKind ref1 = o1.getRef();
      elmevio.odl.intf.types.query.EnvRefKind ref2 = o2.getRef();
      if (ref1 == null) {
        return ref2 == null;
      }
      return ref2 != null && ref1.eq(ref2);
    }

    private static bool eqType(elmevio.odl.intf.types.query.EnvRef o1, elmevio.odl.intf.types.query.EnvRef o2) {
      elmevio.odl.intf.types.erschema.EntityRef type1 = o1.getType();
      elmevio.odl.intf.types.erschema.EntityRef type2 = o2.getType();
      if (type1 == null) {
        return type2 == null;
      }
      return type2 != null && type1.eq(type2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("ref=");
      buffer.append((object) getRef());
      buffer.append(", ");
      buffer.append("type=");
      buffer.append((object) getType());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= @ref.GetHashCode() + 1227387203;
        h ^= type.GetHashCode() + -605623158;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
