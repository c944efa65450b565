/*
 * Holds an immutable pair of a selection flag and an ActionArray, where the array must be
 * non-null. Each setter returns a fresh instance. Equality compares the flag and then the array.
 * The hash is computed once and cached, with separate constants for true and false so that the
 * flag always changes the result.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.logic.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ContextAction : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed for GetHashCode.
    /// </summary>
    private const int TYPE_HASH = 189894821;

    /// <summary>
    /// Cache for GetHashCode, where 0 means uncomputed.
    /// </summary>
    private int hash;

    private readonly bool sel;

    /// <summary>
    /// Required non-null by create and setActionArray, which are the only callers of the private
    /// constructor.
    /// </summary>
    private readonly ActionArray actionArray;

    private ContextAction(bool sel, ActionArray actionArray) {
      hash = 0;
      this.sel = sel;
      this.actionArray = actionArray;
    }

    public static elmevio.logic.intf.types.ContextAction create(bool sel, ActionArray actionArray) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(actionArray != null);
      return new ContextAction(sel, actionArray);
    }

    public virtual bool getSel() {
      return sel;
    }

    public virtual ActionArray getActionArray() {
      return actionArray;
    }

    /// <summary>
    /// Any bool is accepted. The existing actionArray is carried over into the new instance.
    /// </summary>
    public virtual elmevio.logic.intf.types.ContextAction setSel(bool sel) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ContextAction(sel, actionArray);
    }

    public virtual elmevio.logic.intf.types.ContextAction setActionArray(ActionArray actionArray) {
      schema.runtime.err.SchemaException.ensure(actionArray != null);
      return new ContextAction(sel, actionArray);
    }

    public override bool Equals(object obj) {
      return obj is ContextAction && eq((ContextAction) obj);
    }

    public virtual bool eq(ContextAction obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The flag is compared first because it is cheap. ActionArray.eq runs only when the flags
      // agree.
      return eqSel(this, obj) && eqActionArray(this, obj);
    }

    private static bool eqSel(elmevio.logic.intf.types.ContextAction o1, elmevio.logic.intf.types.ContextAction o2) {
      return o1.getSel() == o2.getSel();
    }

    private static bool eqActionArray(elmevio.logic.intf.types.ContextAction o1, elmevio.logic.intf.types.ContextAction o2) {
      ActionArray actionArray1 = o1.getActionArray();
      ActionArray actionArray2 = o2.getActionArray();
      if (actionArray1 == null) {
        return actionArray2 == null;
      }
      return actionArray2 != null && actionArray1.eq(actionArray2);
    }

    /// <summary>
    /// Output looks like {sel=true, actionArray=&lt;ActionArray text&gt;}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("sel=");
      buffer.append(getSel());
      buffer.append(", ");
      buffer.append("actionArray=");
      buffer.append((object) getActionArray());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // A false flag XORs in -1227388171 and a true flag XORs in 1227388170, so flipping sel
        // always changes the hash.
        h ^= !sel ? -1227388171 : 1227388170;
        // actionArray is non-null in every constructed instance, so this call needs no guard.
        h ^= actionArray.GetHashCode() + 1052343923;
        // A result of 0 becomes TYPE_HASH so that the cached value is recognised as filled.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
