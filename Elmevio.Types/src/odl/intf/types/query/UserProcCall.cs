/*
 * Immutable value naming a user procedure call: a string name and its ProcAgrs arguments. Unlike
 * UnaryValueExpr and UserFunct it offers no schema traversal or field-by-field builder, only
 * creation, copy-on-write setters, equality, text and a cached hash.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UserProcCall : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1609785377;

    /// <summary>
    /// Cached hash, with zero meaning not yet computed.
    /// </summary>
    private int hash;

    private readonly string name;

    private readonly elmevio.odl.intf.types.query.ProcAgrs args;

    private UserProcCall(string name, elmevio.odl.intf.types.query.ProcAgrs args) {
      hash = 0;
      this.name = name;
      this.args = args;
    }

    /// <summary>
    /// Both the name and the arguments must be non-null.
    /// </summary>
    public static elmevio.odl.intf.types.query.UserProcCall create(string name, elmevio.odl.intf.types.query.ProcAgrs args) {
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(args != null);
      return new UserProcCall(name, args);
    }

    public virtual string getName() {
      return name;
    }

    public virtual elmevio.odl.intf.types.query.ProcAgrs getArgs() {
      return args;
    }

    /// <summary>
    /// Returns a copy with the new name. The original and its cached hash stay as they were.
    /// </summary>
    public virtual elmevio.odl.intf.types.query.UserProcCall setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new UserProcCall(name, args);
    }

    public virtual elmevio.odl.intf.types.query.UserProcCall setArgs(elmevio.odl.intf.types.query.ProcAgrs args) {
      schema.runtime.err.SchemaException.ensure(args != null);
      return new UserProcCall(name, args);
    }

    public override bool Equals(object obj) {
      return obj is UserProcCall && eq((UserProcCall) obj);
    }

    public virtual bool eq(UserProcCall obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqName(this, obj) && eqArgs(this, obj);
    }

    /// <summary>
    /// Names are compared by content through StringImpl.equals, not by reference.
    /// </summary>
    private static bool eqName(elmevio.odl.intf.types.query.UserProcCall o1, elmevio.odl.intf.types.query.UserProcCall o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    private static bool eqArgs(elmevio.odl.intf.types.query.UserProcCall o1, elmevio.odl.intf.types.query.UserProcCall o2) {
      elmevio.odl.intf.types.query.ProcAgrs args1 = o1.getArgs();
      elmevio.odl.intf.types.query.ProcAgrs args2 = o2.getArgs();
      if (args1 == null) {
        return args2 == null;
      }
      return args2 != null && args1.eq(args2);
    }

    /// <summary>
    /// Gives {name=…, args=…}. The name is appended as a plain string.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append(", ");
      buffer.append("args=");
      buffer.append((object) getArgs());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// The name is hashed through StringImpl.hashCode, and the per-field offsets equal the ones
    /// UserFunct uses. A zero result is stored as TYPE_HASH so the cache test keeps working.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        h ^= args.GetHashCode() + -606196179;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
