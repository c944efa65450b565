/*
 * An immutable record of a user function: its name, its arguments as TypedSqlExprs, and an
 * SQLFunctKind. create requires all three to be non-null, and each setter replaces one field on a
 * new instance. Names are compared and hashed through StringImpl. Arguments are compared through
 * TypedSqlExprs.eq, which compares the backing arrays, and the kind through its own eq. The hash
 * combines the three parts with fixed offsets and is cached after the first call.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl_sql.engine.impl.virtualdriver.types;

namespace elmevio.odl_sql.sql.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UserFunction : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 777329891;

    /// <summary>
    /// Cached hash, where 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly string name;

    private readonly elmevio.odl_sql.sql.types.TypedSqlExprs args;

    private readonly SQLFunctKind kind;

    /// <summary>
    /// Performs no checks. Only create and the setters call it, after their own null checks.
    /// </summary>
    private UserFunction(string name, elmevio.odl_sql.sql.types.TypedSqlExprs args, SQLFunctKind kind) {
      hash = 0;
      this.name = name;
      this.args = args;
      this.kind = kind;
    }

    public static elmevio.odl_sql.sql.types.UserFunction create(string name, elmevio.odl_sql.sql.types.TypedSqlExprs args, SQLFunctKind kind) {
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(args != null);
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new UserFunction(name, args, kind);
    }

    public virtual string getName() {
      return name;
    }

    public virtual elmevio.odl_sql.sql.types.TypedSqlExprs getArgs() {
      return args;
    }

    public virtual SQLFunctKind getKind() {
      return kind;
    }

    public virtual elmevio.odl_sql.sql.types.UserFunction setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new UserFunction(name, args, kind);
    }

    public virtual elmevio.odl_sql.sql.types.UserFunction setArgs(elmevio.odl_sql.sql.types.TypedSqlExprs args) {
      schema.runtime.err.SchemaException.ensure(args != null);
      return new UserFunction(name, args, kind);
    }

    public virtual elmevio.odl_sql.sql.types.UserFunction setKind(SQLFunctKind kind) {
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new UserFunction(name, args, kind);
    }

    public override bool Equals(object obj) {
      return obj is UserFunction && eq((UserFunction) obj);
    }

    public virtual bool eq(UserFunction obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The name is compared first, then the arguments, then the kind; && skips the rest at the
      // first difference.
      return eqName(this, obj) && eqArgs(this, obj) && eqKind(this, obj);
    }

    private static bool eqName(elmevio.odl_sql.sql.types.UserFunction o1, elmevio.odl_sql.sql.types.UserFunction o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      // Name text is compared through StringImpl.equals, not by reference.
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    private static bool eqArgs(elmevio.odl_sql.sql.types.UserFunction o1, elmevio.odl_sql.sql.types.UserFunction o2) {
      elmevio.odl_sql.sql.types.TypedSqlExprs args1 = o1.getArgs();
      elmevio.odl_sql.sql.types.TypedSqlExprs args2 = o2.getArgs();
      if (args1 == null) {
        return args2 == null;
      }
      // Arguments match only when the two TypedSqlExprs are equal, which compares their whole
      // backing arrays element by element as ObjectArray defines.
      return args2 != null && args1.eq(args2);
    }

    private static bool eqKind(elmevio.odl_sql.sql.types.UserFunction o1, elmevio.odl_sql.sql.types.UserFunction o2) {
      SQLFunctKind kind1 = o1.getKind();
      SQLFunctKind kind2 = o2.getKind();
      if (kind1 == null) {
        return kind2 == null;
      }
      return kind2 != null && kind1.eq(kind2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("name=");
      // The name is appended as plain text and args through TypedSqlExprs.ToString. For example:
      // {name=f, args=[x, y], kind=...}.
      buffer.append(getName());
      buffer.append(", ");
      buffer.append("args=");
      buffer.append((object) getArgs());
      buffer.append(", ");
      buffer.append("kind=");
      buffer.append((object) getKind());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // name is hashed through StringImpl.hashCode without a null check, which relies on create
        // and setName rejecting null.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        h ^= args.GetHashCode() + -606196179;
        h ^= kind.GetHashCode() + -605906716;
        // A zero result becomes TYPE_HASH so the cache check treats it as computed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
