/*
 * Describes an SQL function as an immutable value with a name, a Function definition, a FunctKind
 * and an SQLFuncStatus. create checks that all four are non-null, and each setter re-checks the
 * field it replaces and returns a new SQLFunction with the other three copied over. eq runs a
 * field-by-field comparison in declaration order and stops at the first mismatch; the three
 * non-string fields use their own eq methods. GetHashCode mixes each field's hash, each with its
 * own offset, into TYPE_HASH and caches the result.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SQLFunction : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -337802330;

    /// <summary>
    /// Cached hash; 0 means GetHashCode has not yet computed it.
    /// </summary>
    private int hash;

    private readonly string name;

    private readonly elmevio.odl.intf.types.erschema.Function def;

    private readonly elmevio.odl.intf.types.erschema.FunctKind kind;

    /// <summary>
    /// The function's status, compared with SQLFuncStatus.eq, which matches on the variant.
    /// </summary>
    private readonly elmevio.odl.intf.types.erschema.SQLFuncStatus status;

    /// <summary>
    /// Private so that every instance passes through the null checks in create or a setter.
    /// </summary>
    private SQLFunction(string name, elmevio.odl.intf.types.erschema.Function def, elmevio.odl.intf.types.erschema.FunctKind kind, elmevio.odl.intf.types.erschema.SQLFuncStatus status) {
      hash = 0;
      this.name = name;
      this.def = def;
      this.kind = kind;
      this.status = status;
    }

    /// <summary>
    /// Throws a SchemaException at the first null argument, checking name, def, kind and status in
    /// that order.
    /// </summary>
    public static elmevio.odl.intf.types.erschema.SQLFunction create(string name, elmevio.odl.intf.types.erschema.Function def, elmevio.odl.intf.types.erschema.FunctKind kind, elmevio.odl.intf.types.erschema.SQLFuncStatus status) {
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(def != null);
      schema.runtime.err.SchemaException.ensure(kind != null);
      schema.runtime.err.SchemaException.ensure(status != null);
      return new SQLFunction(name, def, kind, status);
    }

    public virtual string getName() {
      return name;
    }

    public virtual elmevio.odl.intf.types.erschema.Function getDef() {
      return def;
    }

    public virtual elmevio.odl.intf.types.erschema.FunctKind getKind() {
      return kind;
    }

    public virtual elmevio.odl.intf.types.erschema.SQLFuncStatus getStatus() {
      return status;
    }

    /// <summary>
    /// Each setter validates only its own argument, because the other fields come from this already
    /// valid instance.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.SQLFunction setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new SQLFunction(name, def, kind, status);
    }

    public virtual elmevio.odl.intf.types.erschema.SQLFunction setDef(elmevio.odl.intf.types.erschema.Function def) {
      schema.runtime.err.SchemaException.ensure(def != null);
      return new SQLFunction(name, def, kind, status);
    }

    public virtual elmevio.odl.intf.types.erschema.SQLFunction setKind(elmevio.odl.intf.types.erschema.FunctKind kind) {
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new SQLFunction(name, def, kind, status);
    }

    public virtual elmevio.odl.intf.types.erschema.SQLFunction setStatus(elmevio.odl.intf.types.erschema.SQLFuncStatus status) {
      schema.runtime.err.SchemaException.ensure(status != null);
      return new SQLFunction(name, def, kind, status);
    }

    public override bool Equals(object obj) {
      return obj is SQLFunction && eq((SQLFunction) obj);
    }

    public virtual bool eq(SQLFunction obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The && chain short-circuits, so the cheaper name check runs first and later fields are
      // compared only while all earlier ones match.
      return eqName(this, obj) && eqDef(this, obj) && eqKind(this, obj) && eqStatus(this, obj);
    }

    /// <summary>
    /// Name equality uses StringImpl.equals, so names compare by content.
    /// </summary>
    private static bool eqName(elmevio.odl.intf.types.erschema.SQLFunction o1, elmevio.odl.intf.types.erschema.SQLFunction o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    /// <summary>
    /// Compares the definitions through Function.eq rather than by reference.
    /// </summary>
    private static bool eqDef(elmevio.odl.intf.types.erschema.SQLFunction o1, elmevio.odl.intf.types.erschema.SQLFunction o2) {
      elmevio.odl.intf.types.erschema.Function def1 = o1.getDef();
      elmevio.odl.intf.types.erschema.Function def2 = o2.getDef();
      if (def1 == null) {
        return def2 == null;
      }
      return def2 != null && def1.eq(def2);
    }

    /// <summary>
    /// Compares kinds through FunctKind.eq.
    /// </summary>
    private static bool eqKind(elmevio.odl.intf.types.erschema.SQLFunction o1, elmevio.odl.intf.types.erschema.SQLFunction o2) {
      elmevio.odl.intf.types.erschema.FunctKind kind1 = o1.getKind();
      elmevio.odl.intf.types.erschema.FunctKind kind2 = o2.getKind();
      if (kind1 == null) {
        return kind2 == null;
      }
      return kind2 != null && kind1.eq(kind2);
    }

    /// <summary>
    /// Compares statuses through SQLFuncStatus.eq, which compares variants.
    /// </summary>
    private static bool eqStatus(elmevio.odl.intf.types.erschema.SQLFunction o1, elmevio.odl.intf.types.erschema.SQLFunction o2) {
      elmevio.odl.intf.types.erschema.SQLFuncStatus status1 = o1.getStatus();
      elmevio.odl.intf.types.erschema.SQLFuncStatus status2 = o2.getStatus();
      if (status1 == null) {
        return status2 == null;
      }
      return status2 != null && status1.eq(status2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append(", ");
      buffer.append("def=");
      buffer.append((object) getDef());
      buffer.append(", ");
      buffer.append("kind=");
      buffer.append((object) getKind());
      buffer.append(", ");
      buffer.append("status=");
      buffer.append((object) getStatus());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each field gets a different offset before the XOR. Swapping two fields with equal raw
        // hashes therefore still tends to change the result.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        h ^= def.GetHashCode() + 1227373749;
        h ^= kind.GetHashCode() + -605906716;
        // The status hash is the formula from SQLFuncStatus, for example 1601 ^ its TYPE_HASH for
        // ok, before this offset is added.
        h ^= status.GetHashCode() + 2078021954;
        // Zero is replaced by TYPE_HASH so the lazy cache check sees it as set.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
