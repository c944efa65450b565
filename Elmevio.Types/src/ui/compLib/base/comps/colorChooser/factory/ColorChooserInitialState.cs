/*
 * Immutable value pairing a ColorChooserState with the SSDrawCmds to start from. create and both
 * setters require non-null arguments, and each setter returns a fresh copy with one field
 * replaced. Equality goes through eq, which compares each field with that type's own eq.
 * GetHashCode combines the two field hash codes into a lazily cached int.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.ui.compLib.types;

namespace elmevio.ui.compLib.@base.comps.colorChooser.factory {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ColorChooserInitialState : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1801565115;

    /// <summary>
    /// Cached hash code; 0 marks it as not yet computed, so GetHashCode never leaves 0 here once it
    /// has run.
    /// </summary>
    private int hash;

    private readonly ColorChooserState state;

    private readonly SSDrawCmds drawCmds;

    /// <summary>
    /// Private so every instance passes the null checks in create or a setter first.
    /// </summary>
    private ColorChooserInitialState(ColorChooserState state, SSDrawCmds drawCmds) {
      hash = 0;
      this.state = state;
      this.drawCmds = drawCmds;
    }

    public static elmevio.ui.compLib.@base.comps.colorChooser.factory.ColorChooserInitialState create(ColorChooserState state, SSDrawCmds drawCmds) {
      schema.runtime.err.SchemaException.ensure(state != null);
      schema.runtime.err.SchemaException.ensure(drawCmds != null);
      return new ColorChooserInitialState(state, drawCmds);
    }

    public virtual ColorChooserState getState() {
      return state;
    }

    public virtual SSDrawCmds getDrawCmds() {
      return drawCmds;
    }

    /// <summary>
    /// Returns a new instance that keeps the same drawCmds; the receiver is not modified, so
    /// callers must use the return value.
    /// </summary>
    public virtual elmevio.ui.compLib.@base.comps.colorChooser.factory.ColorChooserInitialState setState(ColorChooserState state) {
      schema.runtime.err.SchemaException.ensure(state != null);
      return new ColorChooserInitialState(state, drawCmds);
    }

    public virtual elmevio.ui.compLib.@base.comps.colorChooser.factory.ColorChooserInitialState setDrawCmds(SSDrawCmds drawCmds) {
      schema.runtime.err.SchemaException.ensure(drawCmds != null);
      return new ColorChooserInitialState(state, drawCmds);
    }

    public override bool Equals(object obj) {
      return obj is ColorChooserInitialState && eq((ColorChooserInitialState) obj);
    }

    public virtual bool eq(ColorChooserInitialState obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Both fields must match; eqState runs first, and eqDrawCmds is skipped when the states
      // already differ.
      return eqState(this, obj) && eqDrawCmds(this, obj);
    }

    private static bool eqState(elmevio.ui.compLib.@base.comps.colorChooser.factory.ColorChooserInitialState o1, elmevio.ui.compLib.@base.comps.colorChooser.factory.ColorChooserInitialState o2) {
      ColorChooserState state1 = o1.getState();
      ColorChooserState state2 = o2.getState();
      if (state1 == null) {
        return state2 == null;
      }
      return state2 != null && state1.eq(state2);
    }

    private static bool eqDrawCmds(elmevio.ui.compLib.@base.comps.colorChooser.factory.ColorChooserInitialState o1, elmevio.ui.compLib.@base.comps.colorChooser.factory.ColorChooserInitialState o2) {
      SSDrawCmds drawCmds1 = o1.getDrawCmds();
      SSDrawCmds drawCmds2 = o2.getDrawCmds();
      if (drawCmds1 == null) {
        return drawCmds2 == null;
      }
      return drawCmds2 != null && drawCmds1.eq(drawCmds2);
    }

    /// <summary>
    /// Produces text like {state=..., drawCmds=...} from each field's own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("state=");
      buffer.append((object) getState());
      buffer.append(", ");
      buffer.append("drawCmds=");
      buffer.append((object) getDrawCmds());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // On first call, XORs each field's hash plus its own fixed offset onto TYPE_HASH; a zero
      // result becomes TYPE_HASH so the cache marker 0 is never stored.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= state.GetHashCode() + -1595535039;
        h ^= drawCmds.GetHashCode() + 1968192301;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
