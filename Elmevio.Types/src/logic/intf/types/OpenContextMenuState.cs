/*
 * Immutable pair of a point and a context action, both required non-null by create and by the
 * setters. Each setter builds a new instance with one field replaced and leaves the receiver as it
 * is. eq compares the location and then the action through their own eq methods. GetHashCode mixes
 * their hashes with per-field offsets into a cached value.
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
  public class OpenContextMenuState : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed for the hash, and also the value stored when the mix comes out as zero.
    /// </summary>
    private const int TYPE_HASH = 1834806285;

    /// <summary>
    /// Lazily filled hash cache where 0 means not computed yet.
    /// </summary>
    private int hash;

    private readonly Pnt loc;

    private readonly elmevio.logic.intf.types.ContextAction contextAction;

    /// <summary>
    /// Does no checks itself; it is reached only through create and the setters, which null-check
    /// first.
    /// </summary>
    private OpenContextMenuState(Pnt loc, elmevio.logic.intf.types.ContextAction contextAction) {
      hash = 0;
      this.loc = loc;
      this.contextAction = contextAction;
    }

    public static elmevio.logic.intf.types.OpenContextMenuState create(Pnt loc, elmevio.logic.intf.types.ContextAction contextAction) {
      schema.runtime.err.SchemaException.ensure(loc != null);
      schema.runtime.err.SchemaException.ensure(contextAction != null);
      return new OpenContextMenuState(loc, contextAction);
    }

    public virtual Pnt getLoc() {
      return loc;
    }

    public virtual elmevio.logic.intf.types.ContextAction getContextAction() {
      return contextAction;
    }

    /// <summary>
    /// Returns a copy at the new location with the same action. The receiver and its cached hash
    /// are untouched.
    /// </summary>
    public virtual elmevio.logic.intf.types.OpenContextMenuState setLoc(Pnt loc) {
      schema.runtime.err.SchemaException.ensure(loc != null);
      return new OpenContextMenuState(loc, contextAction);
    }

    public virtual elmevio.logic.intf.types.OpenContextMenuState setContextAction(elmevio.logic.intf.types.ContextAction contextAction) {
      schema.runtime.err.SchemaException.ensure(contextAction != null);
      return new OpenContextMenuState(loc, contextAction);
    }

    public override bool Equals(object obj) {
      return obj is OpenContextMenuState && eq((OpenContextMenuState) obj);
    }

    /// <summary>
    /// Reference equality short-circuits. Otherwise location and then action must both be eq, and
    /// &amp;&amp; stops at the first mismatch.
    /// </summary>
    public virtual bool eq(OpenContextMenuState obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqLoc(this, obj) && eqContextAction(this, obj);
    }

    private static bool eqLoc(elmevio.logic.intf.types.OpenContextMenuState o1, elmevio.logic.intf.types.OpenContextMenuState o2) {
      Pnt loc1 = o1.getLoc();
      Pnt loc2 = o2.getLoc();
      if (loc1 == null) {
        return loc2 == null;
      }
      return loc2 != null && loc1.eq(loc2);
    }

    private static bool eqContextAction(elmevio.logic.intf.types.OpenContextMenuState o1, elmevio.logic.intf.types.OpenContextMenuState o2) {
      elmevio.logic.intf.types.ContextAction contextAction1 = o1.getContextAction();
      elmevio.logic.intf.types.ContextAction contextAction2 = o2.getContextAction();
      if (contextAction1 == null) {
        return contextAction2 == null;
      }
      return contextAction2 != null && contextAction1.eq(contextAction2);
    }

    /// <summary>
    /// Produces {loc=..., contextAction=...} from each field's own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("loc=");
      buffer.append((object) getLoc());
      buffer.append(", ");
      buffer.append("contextAction=");
      buffer.append((object) getContextAction());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs each field hash plus its own offset into TYPE_HASH. Because the offsets differ, the
    /// same hash value adds a different amount depending on which field it came from. Both fields
    /// are dereferenced directly, since create and the setters never let them be null.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= loc.GetHashCode() + 1227381744;
        h ^= contextAction.GetHashCode() + 722337141;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
