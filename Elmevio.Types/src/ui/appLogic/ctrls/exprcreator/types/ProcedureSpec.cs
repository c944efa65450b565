/*
 * Immutable pair of a procedure name and an integer params value, with content equality and a
 * cached hash. create and setName reject a null name. The integer is taken as given, so zero and
 * negative values are stored. eq compares the name by content and then params numerically. Every
 * change produces a new instance.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.ui.appLogic.ctrls.exprcreator.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ProcedureSpec : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 101416206;

    private int hash;

    private readonly string name;

    /// <summary>
    /// Any int is accepted, including zero and negative values.
    /// </summary>
    private readonly int @params;

    private ProcedureSpec(string name, int @params) {
      hash = 0;
      this.name = name;
      this.@params = @params;
    }

    /// <summary>
    /// Only the name must be non-null; params is not range-checked.
    /// </summary>
    public static elmevio.ui.appLogic.ctrls.exprcreator.types.ProcedureSpec create(string name, int @params) {
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new ProcedureSpec(name, @params);
    }

    public virtual string getName() {
      return name;
    }

    public virtual int getParams() {
      return @params;
    }

    public virtual elmevio.ui.appLogic.ctrls.exprcreator.types.ProcedureSpec setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new ProcedureSpec(name, @params);
    }

    public virtual elmevio.ui.appLogic.ctrls.exprcreator.types.ProcedureSpec setParams(int @params) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ProcedureSpec(name, @params);
    }

    public override bool Equals(object obj) {
      return obj is ProcedureSpec && eq((ProcedureSpec) obj);
    }

    public virtual bool eq(ProcedureSpec obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqName(this, obj) && eqParams(this, obj);
    }

    private static bool eqName(elmevio.ui.appLogic.ctrls.exprcreator.types.ProcedureSpec o1, elmevio.ui.appLogic.ctrls.exprcreator.types.ProcedureSpec o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    /// <summary>
    /// Plain integer comparison; there is no null case because params is a value type.
    /// </summary>
    private static bool eqParams(elmevio.ui.appLogic.ctrls.exprcreator.types.ProcedureSpec o1, elmevio.ui.appLogic.ctrls.exprcreator.types.ProcedureSpec o2) {
      return o1.getParams() == o2.getParams();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append(", ");
      buffer.append("params=");
      // Appended as a number, giving for example {name=f, params=2}.
      buffer.append(getParams());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        // The int is added to a constant and XORed in. Under C#'s default unchecked context the
        // addition wraps on overflow, so large params values cannot throw here.
        h ^= @params + 1975075542;
        // A zero result is stored as TYPE_HASH, so the cache is never left at its "not computed"
        // marker.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
