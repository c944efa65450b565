/*
 * An immutable value describing a caret: where it is (a CaretCoord) and what kind it is (a
 * CaretType). Both fields are required by create and by each setter, and each setter returns a new
 * caret with one field replaced. Equality compares both fields through their eq methods, and the
 * hash combines both once and is then cached. RenderDocPage holds one of these or null.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;

namespace elmevio.renderschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RenderCaret : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 13888365;

    /// <summary>
    /// Cached hash. The value 0 means it has not been computed yet.
    /// </summary>
    private int hash;

    private readonly elmevio.renderschema.CaretCoord pos;

    private readonly elmevio.renderschema.CaretType type;

    private RenderCaret(elmevio.renderschema.CaretCoord pos, elmevio.renderschema.CaretType type) {
      hash = 0;
      this.pos = pos;
      this.type = type;
    }

    /// <summary>
    /// Null pos or null type makes ensure throw, so every caret built here has both fields set.
    /// </summary>
    public static elmevio.renderschema.RenderCaret create(elmevio.renderschema.CaretCoord pos, elmevio.renderschema.CaretType type) {
      schema.runtime.err.SchemaException.ensure(pos != null);
      schema.runtime.err.SchemaException.ensure(type != null);
      return new RenderCaret(pos, type);
    }

    public virtual elmevio.renderschema.CaretCoord getPos() {
      return pos;
    }

    public virtual elmevio.renderschema.CaretType getType() {
      return type;
    }

    /// <summary>
    /// Returns a new caret at pos with the same type. The receiver is unchanged.
    /// </summary>
    public virtual elmevio.renderschema.RenderCaret setPos(elmevio.renderschema.CaretCoord pos) {
      schema.runtime.err.SchemaException.ensure(pos != null);
      return new RenderCaret(pos, type);
    }

    /// <summary>
    /// Returns a new caret with the given type at the same position.
    /// </summary>
    public virtual elmevio.renderschema.RenderCaret setType(elmevio.renderschema.CaretType type) {
      schema.runtime.err.SchemaException.ensure(type != null);
      return new RenderCaret(pos, type);
    }

    public override bool Equals(object obj) {
      return obj is RenderCaret && eq((RenderCaret) obj);
    }

    public virtual bool eq(RenderCaret obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Position is compared first, and type is checked only when the positions match.
      return eqPos(this, obj) && eqType(this, obj);
    }

    /// <summary>
    /// The null branches keep the comparison total. create and the setters reject null, so they are
    /// not reached for instances built through them.
    /// </summary>
    private static bool eqPos(elmevio.renderschema.RenderCaret o1, elmevio.renderschema.RenderCaret o2) {
      elmevio.renderschema.CaretCoord pos1 = o1.getPos();
      elmevio.renderschema.CaretCoord pos2 = o2.getPos();
      if (pos1 == null) {
        return pos2 == null;
      }
      return pos2 != null && pos1.eq(pos2);
    }

    private static bool eqType(elmevio.renderschema.RenderCaret o1, elmevio.renderschema.RenderCaret o2) {
      elmevio.renderschema.CaretType type1 = o1.getType();
      elmevio.renderschema.CaretType type2 = o2.getType();
      if (type1 == null) {
        return type2 == null;
      }
      return type2 != null && type1.eq(type2);
    }

    /// <summary>
    /// Renders as {pos=..., type=...}, using each field's own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("pos=");
      buffer.append((object) getPos());
      buffer.append(", ");
      buffer.append("type=");
      buffer.append((object) getType());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Each field's hash gets its own fixed offset before the XOR.
        int h = TYPE_HASH;
        h ^= pos.GetHashCode() + 1227385604;
        h ^= type.GetHashCode() + -605623158;
        // A 0 result falls back to TYPE_HASH, so a computed value is never mistaken for an empty
        // cache. As a result this method never returns 0.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
