/*
 * Immutable pair of flags, canUndo and canRedo, whose setters return a new instance with one flag
 * changed. Equality compares both booleans directly. The hash is built once from a type constant
 * and one constant per flag value, then cached.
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
  public class UndoState : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1234897389;

    private int hash;

    private readonly bool canUndo;

    private readonly bool canRedo;

    private UndoState(bool canUndo, bool canRedo) {
      hash = 0;
      this.canUndo = canUndo;
      this.canRedo = canRedo;
    }

    public static elmevio.logic.intf.types.UndoState create(bool canUndo, bool canRedo) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new UndoState(canUndo, canRedo);
    }

    public virtual bool getCanUndo() {
      return canUndo;
    }

    public virtual bool getCanRedo() {
      return canRedo;
    }

    /// <summary>
    /// Returns a new state that keeps the current canRedo; this instance is unchanged.
    /// </summary>
    public virtual elmevio.logic.intf.types.UndoState setCanUndo(bool canUndo) {
      schema.runtime.err.SchemaException.ensure(true);
      return new UndoState(canUndo, canRedo);
    }

    public virtual elmevio.logic.intf.types.UndoState setCanRedo(bool canRedo) {
      schema.runtime.err.SchemaException.ensure(true);
      return new UndoState(canUndo, canRedo);
    }

    public override bool Equals(object obj) {
      return obj is UndoState && eq((UndoState) obj);
    }

    public virtual bool eq(UndoState obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqCanUndo(this, obj) && eqCanRedo(this, obj);
    }

    private static bool eqCanUndo(elmevio.logic.intf.types.UndoState o1, elmevio.logic.intf.types.UndoState o2) {
      return o1.getCanUndo() == o2.getCanUndo();
    }

    private static bool eqCanRedo(elmevio.logic.intf.types.UndoState o1, elmevio.logic.intf.types.UndoState o2) {
      return o1.getCanRedo() == o2.getCanRedo();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("canUndo=");
      buffer.append(getCanUndo());
      buffer.append(", ");
      buffer.append("canRedo=");
      buffer.append(getCanRedo());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Each flag XORs in one of two constants that are bitwise complements of each other, so a
    /// flag's contribution flips every bit when the flag flips. For example, toggling only canUndo
    /// XORs the old hash with 1853864571 ^ -1853864572, which is -1, turning it into its complement
    /// unless the zero fallback applies. A 0 result becomes TYPE_HASH so that 0 keeps meaning not
    /// yet computed.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= !canUndo ? 1853864571 : -1853864572;
        h ^= !canRedo ? 1853962593 : -1853962594;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
