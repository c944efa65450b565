/*
 * Wraps a single required ActionsEnabled in an object whose field never changes. create and
 * setActions both reject null and return a new instance; setActions ignores the receiver's current
 * value since there is only one field. Equality compares the wrapped values through their eq, and
 * ToString prints {actions=...}.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Enabled : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 55059233;

    private int hash;

    private readonly elmevio.logic.intf.types.ActionsEnabled actions;

    private Enabled(elmevio.logic.intf.types.ActionsEnabled actions) {
      hash = 0;
      this.actions = actions;
    }

    public static elmevio.reportschema.document.Enabled create(elmevio.logic.intf.types.ActionsEnabled actions) {
      schema.runtime.err.SchemaException.ensure(actions != null);
      return new Enabled(actions);
    }

    public virtual elmevio.logic.intf.types.ActionsEnabled getActions() {
      return actions;
    }

    public virtual elmevio.reportschema.document.Enabled setActions(elmevio.logic.intf.types.ActionsEnabled actions) {
      schema.runtime.err.SchemaException.ensure(actions != null);
      return new Enabled(actions);
    }

    public override bool Equals(object obj) {
      return obj is Enabled && eq((Enabled) obj);
    }

    /// <summary>
    /// The same instance is equal without looking at actions, and null is never equal.
    /// </summary>
    public virtual bool eq(Enabled obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqActions(this, obj);
    }

    private static bool eqActions(elmevio.reportschema.document.Enabled o1, elmevio.reportschema.document.Enabled o2) {
      elmevio.logic.intf.types.ActionsEnabled actions1 = o1.getActions();
      elmevio.logic.intf.types.ActionsEnabled actions2 = o2.getActions();
      if (actions1 == null) {
        return actions2 == null;
      }
      return actions2 != null && actions1.eq(actions2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("actions=");
      buffer.append((object) getActions());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Hash is TYPE_HASH XOR (actions' hash + offset), computed once and cached. A result of 0 is
    /// replaced by TYPE_HASH because 0 marks the cache as empty.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= actions.GetHashCode() + 729491885;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
