/*
 * Bundles two flags, showSpecialSigns and showFakeBorders, with a DisplayMode in an immutable
 * value. create and setMode require a non-null mode, and every other constructor call copies the
 * existing mode, so mode is non-null in every instance built through them. Equality compares the
 * three fields, and the hash is cached after first use.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.sybelia.impltypes {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class DrawParams : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1801645066;

    /// <summary>
    /// Cache for GetHashCode, where zero means not computed yet.
    /// </summary>
    private int hash;

    private readonly bool showSpecialSigns;

    private readonly bool showFakeBorders;

    private readonly elmevio.sybelia.impltypes.DisplayMode mode;

    private DrawParams(bool showSpecialSigns, bool showFakeBorders, elmevio.sybelia.impltypes.DisplayMode mode) {
      hash = 0;
      this.showSpecialSigns = showSpecialSigns;
      this.showFakeBorders = showFakeBorders;
      this.mode = mode;
    }

    /// <summary>
    /// SchemaException.ensure(mode != null) rejects a null mode before the instance is built.
    /// </summary>
    public static elmevio.sybelia.impltypes.DrawParams create(bool showSpecialSigns, bool showFakeBorders, elmevio.sybelia.impltypes.DisplayMode mode) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(mode != null);
      return new DrawParams(showSpecialSigns, showFakeBorders, mode);
    }

    public virtual bool getShowSpecialSigns() {
      return showSpecialSigns;
    }

    public virtual bool getShowFakeBorders() {
      return showFakeBorders;
    }

    public virtual elmevio.sybelia.impltypes.DisplayMode getMode() {
      return mode;
    }

    /// <summary>
    /// Returns a copy with only this flag changed; the mode is carried over, so it stays non-null.
    /// setShowFakeBorders works the same way.
    /// </summary>
    public virtual elmevio.sybelia.impltypes.DrawParams setShowSpecialSigns(bool showSpecialSigns) {
      schema.runtime.err.SchemaException.ensure(true);
      return new DrawParams(showSpecialSigns, showFakeBorders, mode);
    }

    public virtual elmevio.sybelia.impltypes.DrawParams setShowFakeBorders(bool showFakeBorders) {
      schema.runtime.err.SchemaException.ensure(true);
      return new DrawParams(showSpecialSigns, showFakeBorders, mode);
    }

    /// <summary>
    /// Rejects null before building, which keeps mode non-null for GetHashCode.
    /// </summary>
    public virtual elmevio.sybelia.impltypes.DrawParams setMode(elmevio.sybelia.impltypes.DisplayMode mode) {
      schema.runtime.err.SchemaException.ensure(mode != null);
      return new DrawParams(showSpecialSigns, showFakeBorders, mode);
    }

    public override bool Equals(object obj) {
      return obj is DrawParams && eq((DrawParams) obj);
    }

    /// <summary>
    /// Null gives false and identity gives true; otherwise both flags and the mode must match, with
    /// the DisplayMode compared by variant through its eq.
    /// </summary>
    public virtual bool eq(DrawParams obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqShowSpecialSigns(this, obj) && eqShowFakeBorders(this, obj) && eqMode(this, obj);
    }

    private static bool eqShowSpecialSigns(elmevio.sybelia.impltypes.DrawParams o1, elmevio.sybelia.impltypes.DrawParams o2) {
      return o1.getShowSpecialSigns() == o2.getShowSpecialSigns();
    }

    private static bool eqShowFakeBorders(elmevio.sybelia.impltypes.DrawParams o1, elmevio.sybelia.impltypes.DrawParams o2) {
      return o1.getShowFakeBorders() == o2.getShowFakeBorders();
    }

    private static bool eqMode(elmevio.sybelia.impltypes.DrawParams o1, elmevio.sybelia.impltypes.DrawParams o2) {
      elmevio.sybelia.impltypes.DisplayMode mode1 = o1.getMode();
      elmevio.sybelia.impltypes.DisplayMode mode2 = o2.getMode();
      if (mode1 == null) {
        return mode2 == null;
      }
      return mode2 != null && mode1.eq(mode2);
    }

    /// <summary>
    /// Output looks like {showSpecialSigns=true, showFakeBorders=false, mode=document}, with the
    /// mode shown by DisplayMode's ToString name.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("showSpecialSigns=");
      buffer.append(getShowSpecialSigns());
      buffer.append(", ");
      buffer.append("showFakeBorders=");
      buffer.append(getShowFakeBorders());
      buffer.append(", ");
      buffer.append("mode=");
      buffer.append((object) getMode());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Each flag contributes one of two different constants depending on its value, so flipping
    /// either flag changes the hash. The mode term adds its own constant to DisplayMode's hash.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= !showSpecialSigns ? -1467528715 : 1467528714;
        h ^= !showFakeBorders ? 1493301722 : -1493301723;
        // Calls mode.GetHashCode without a null test, relying on the non-null mode enforced by
        // create and setMode.
        h ^= mode.GetHashCode() + -605841677;
        // A zero result is stored as TYPE_HASH so it is not read as an empty cache.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
