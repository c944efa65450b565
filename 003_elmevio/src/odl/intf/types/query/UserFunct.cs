using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UserFunct : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1974525691;

    private int hash;

    private readonly elmevio.odl.intf.types.erschema.FunctionRef name;

    private readonly elmevio.odl.intf.types.query.ValueExprs args;

    private UserFunct(elmevio.odl.intf.types.erschema.FunctionRef name, elmevio.odl.intf.types.query.ValueExprs args) {
      hash = 0;
      this.name = name;
      this.args = args;
    }

    public static elmevio.odl.intf.types.query.UserFunct create(elmevio.odl.intf.types.erschema.FunctionRef name, elmevio.odl.intf.types.query.ValueExprs args) {
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(args != null);
      return new UserFunct(name, args);
    }

    public virtual elmevio.odl.intf.types.erschema.FunctionRef getName() {
      return name;
    }

    public virtual elmevio.odl.intf.types.query.ValueExprs getArgs() {
      return args;
    }

    public virtual elmevio.odl.intf.types.query.UserFunct setName(elmevio.odl.intf.types.erschema.FunctionRef name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new UserFunct(name, args);
    }

    public virtual elmevio.odl.intf.types.query.UserFunct setArgs(elmevio.odl.intf.types.query.ValueExprs args) {
      schema.runtime.err.SchemaException.ensure(args != null);
      return new UserFunct(name, args);
    }

    public override bool Equals(object obj) {
      return obj is UserFunct && eq((UserFunct) obj);
    }

    public virtual bool eq(UserFunct obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqName(this, obj) && eqArgs(this, obj);
    }

    private static bool eqName(elmevio.odl.intf.types.query.UserFunct o1, elmevio.odl.intf.types.query.UserFunct o2) {
      elmevio.odl.intf.types.erschema.FunctionRef name1 = o1.getName();
      elmevio.odl.intf.types.erschema.FunctionRef name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && name1.eq(name2);
    }

    private static bool eqArgs(elmevio.odl.intf.types.query.UserFunct o1, elmevio.odl.intf.types.query.UserFunct o2) {
      elmevio.odl.intf.types.query.ValueExprs args1 = o1.getArgs();
      elmevio.odl.intf.types.query.ValueExprs args2 = o2.getArgs();
      if (args1 == null) {
        return args2 == null;
      }
      return args2 != null && args1.eq(args2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("name=");
      buffer.append((object) getName());
      buffer.append(", ");
      buffer.append("args=");
      buffer.append((object) getArgs());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= name.GetHashCode() + -605825061;
        h ^= args.GetHashCode() + -606196179;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
