/*
 * Works like BidiLevel but takes its position from a ParLineElemPtr, holding an immutable pair of
 * position and int level. It is built by create and replaced through setters that return new
 * instances. The position must be non-null, and level is accepted as any int. Equality checks
 * positions with ParLineElemPtr.eq, then levels. The hash is computed once and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.sybelia.layout.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class BidiLevelForParElem : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -864844641;

    /// <summary>
    /// Cached hash, where 0 means not computed.
    /// </summary>
    private int hash;

    private readonly elmevio.reportschema.ParLineElemPtr pos;

    private readonly int level;

    private BidiLevelForParElem(elmevio.reportschema.ParLineElemPtr pos, int level) {
      hash = 0;
      this.pos = pos;
      this.level = level;
    }

    public static elmevio.sybelia.layout.types.BidiLevelForParElem create(elmevio.reportschema.ParLineElemPtr pos, int level) {
      schema.runtime.err.SchemaException.ensure(pos != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new BidiLevelForParElem(pos, level);
    }

    public virtual elmevio.reportschema.ParLineElemPtr getPos() {
      return pos;
    }

    public virtual int getLevel() {
      return level;
    }

    /// <summary>
    /// Returns a copy at the new position with the same level, after checking the position for
    /// null.
    /// </summary>
    public virtual elmevio.sybelia.layout.types.BidiLevelForParElem setPos(elmevio.reportschema.ParLineElemPtr pos) {
      schema.runtime.err.SchemaException.ensure(pos != null);
      return new BidiLevelForParElem(pos, level);
    }

    /// <summary>
    /// Returns a copy with the new level; any int is accepted.
    /// </summary>
    public virtual elmevio.sybelia.layout.types.BidiLevelForParElem setLevel(int level) {
      schema.runtime.err.SchemaException.ensure(true);
      return new BidiLevelForParElem(pos, level);
    }

    public override bool Equals(object obj) {
      return obj is BidiLevelForParElem && eq((BidiLevelForParElem) obj);
    }

    public virtual bool eq(BidiLevelForParElem obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Short-circuits, so levels are only compared when the positions are equal.
      return eqPos(this, obj) && eqLevel(this, obj);
    }

    private static bool eqPos(elmevio.sybelia.layout.types.BidiLevelForParElem o1, elmevio.sybelia.layout.types.BidiLevelForParElem o2) {
      elmevio.reportschema.ParLineElemPtr pos1 = o1.getPos();
      elmevio.reportschema.ParLineElemPtr pos2 = o2.getPos();
      if (pos1 == null) {
        return pos2 == null;
      }
      return pos2 != null && pos1.eq(pos2);
    }

    private static bool eqLevel(elmevio.sybelia.layout.types.BidiLevelForParElem o1, elmevio.sybelia.layout.types.BidiLevelForParElem o2) {
      return o1.getLevel() == o2.getLevel();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("pos=");
      buffer.append((object) getPos());
      buffer.append(", ");
      buffer.append("level=");
      buffer.append(getLevel());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Uses the same per-field offsets as BidiLevel. For positions with equal hashes and equal
    /// levels, the two types' hashes therefore differ only through their TYPE_HASH starting values.
    /// A result of 0 is stored as TYPE_HASH so the cache check still sees it as filled.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= pos.GetHashCode() + 1227385604;
        h ^= level + -1602426828;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
