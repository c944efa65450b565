/*
 * Immutable value holding a ReportState named tail plus two UndoCmds values, cmds and redo.
 * Instances come only from create or the set methods. Each of these rejects null for its fields
 * through SchemaException.ensure and returns a fresh object instead of changing this one. Equality
 * compares the three fields pairwise with their own eq methods. The hash is computed on first
 * request and then cached in a mutable field.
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
  public class UndoQueue : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1233084013;

    private int hash;

    private readonly ReportState tail;

    private readonly UndoCmds cmds;

    private readonly UndoCmds redo;

    /// <summary>
    /// Private, so every instance passes through the null checks in create or a setter; hash starts
    /// at 0, which GetHashCode reads as not yet computed.
    /// </summary>
    private UndoQueue(ReportState tail, UndoCmds cmds, UndoCmds redo) {
      hash = 0;
      this.tail = tail;
      this.cmds = cmds;
      this.redo = redo;
    }

    public static elmevio.logic.intf.types.UndoQueue create(ReportState tail, UndoCmds cmds, UndoCmds redo) {
      schema.runtime.err.SchemaException.ensure(tail != null);
      schema.runtime.err.SchemaException.ensure(cmds != null);
      schema.runtime.err.SchemaException.ensure(redo != null);
      return new UndoQueue(tail, cmds, redo);
    }

    public virtual ReportState getTail() {
      return tail;
    }

    public virtual UndoCmds getCmds() {
      return cmds;
    }

    public virtual UndoCmds getRedo() {
      return redo;
    }

    /// <summary>
    /// Copies the other two fields unchanged into a new queue; callers must keep the returned
    /// value, because this instance is not modified.
    /// </summary>
    public virtual elmevio.logic.intf.types.UndoQueue setTail(ReportState tail) {
      schema.runtime.err.SchemaException.ensure(tail != null);
      return new UndoQueue(tail, cmds, redo);
    }

    public virtual elmevio.logic.intf.types.UndoQueue setCmds(UndoCmds cmds) {
      schema.runtime.err.SchemaException.ensure(cmds != null);
      return new UndoQueue(tail, cmds, redo);
    }

    public virtual elmevio.logic.intf.types.UndoQueue setRedo(UndoCmds redo) {
      schema.runtime.err.SchemaException.ensure(redo != null);
      return new UndoQueue(tail, cmds, redo);
    }

    public override bool Equals(object obj) {
      return obj is UndoQueue && eq((UndoQueue) obj);
    }

    /// <summary>
    /// Identity is checked first as a shortcut; otherwise all three fields must be equal by their
    /// own eq, evaluated left to right and stopping at the first mismatch.
    /// </summary>
    public virtual bool eq(UndoQueue obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqTail(this, obj) && eqCmds(this, obj) && eqRedo(this, obj);
    }

    private static bool eqTail(elmevio.logic.intf.types.UndoQueue o1, elmevio.logic.intf.types.UndoQueue o2) {
      ReportState tail1 = o1.getTail();
      ReportState tail2 = o2.getTail();
      if (tail1 == null) {
        return tail2 == null;
      }
      return tail2 != null && tail1.eq(tail2);
    }

    private static bool eqCmds(elmevio.logic.intf.types.UndoQueue o1, elmevio.logic.intf.types.UndoQueue o2) {
      UndoCmds cmds1 = o1.getCmds();
      UndoCmds cmds2 = o2.getCmds();
      if (cmds1 == null) {
        return cmds2 == null;
      }
      return cmds2 != null && cmds1.eq(cmds2);
    }

    private static bool eqRedo(elmevio.logic.intf.types.UndoQueue o1, elmevio.logic.intf.types.UndoQueue o2) {
      UndoCmds redo1 = o1.getRedo();
      UndoCmds redo2 = o2.getRedo();
      if (redo1 == null) {
        return redo2 == null;
      }
      return redo2 != null && redo1.eq(redo2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("tail=");
      buffer.append((object) getTail());
      buffer.append(", ");
      buffer.append("cmds=");
      buffer.append((object) getCmds());
      buffer.append(", ");
      buffer.append("redo=");
      buffer.append((object) getRedo());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Each field hash is offset by its own constant before the XOR, so identical hashes in two
    /// fields do not simply cancel out. A result of exactly 0 is replaced by TYPE_HASH, because 0
    /// would make the cache look empty and force recomputation on every call.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= tail.GetHashCode() + -605646432;
        h ^= cmds.GetHashCode() + -606141495;
        h ^= redo.GetHashCode() + -605702322;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
