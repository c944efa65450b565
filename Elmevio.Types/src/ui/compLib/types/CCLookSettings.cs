/*
 * Immutable look settings for the colour chooser, holding just a selection colour as an RGBAColor
 * that create and setSelectionColor require to be non-null. setSelectionColor returns a new
 * instance; with only one field, this is the same as calling create with the new colour. eq
 * compares the colour through RGBAColor.eq, and GetHashCode caches a value derived from the
 * colour's hash.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.ui.compLib.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class CCLookSettings : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1626561438;

    /// <summary>
    /// Cached hash code; 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly RGBAColor selectionColor;

    private CCLookSettings(RGBAColor selectionColor) {
      hash = 0;
      this.selectionColor = selectionColor;
    }

    public static elmevio.ui.compLib.types.CCLookSettings create(RGBAColor selectionColor) {
      schema.runtime.err.SchemaException.ensure(selectionColor != null);
      return new CCLookSettings(selectionColor);
    }

    public virtual RGBAColor getSelectionColor() {
      return selectionColor;
    }

    public virtual elmevio.ui.compLib.types.CCLookSettings setSelectionColor(RGBAColor selectionColor) {
      schema.runtime.err.SchemaException.ensure(selectionColor != null);
      return new CCLookSettings(selectionColor);
    }

    public override bool Equals(object obj) {
      return obj is CCLookSettings && eq((CCLookSettings) obj);
    }

    public virtual bool eq(CCLookSettings obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqSelectionColor(this, obj);
    }

    private static bool eqSelectionColor(elmevio.ui.compLib.types.CCLookSettings o1, elmevio.ui.compLib.types.CCLookSettings o2) {
      RGBAColor selectionColor1 = o1.getSelectionColor();
      RGBAColor selectionColor2 = o2.getSelectionColor();
      if (selectionColor1 == null) {
        return selectionColor2 == null;
      }
      return selectionColor2 != null && selectionColor1.eq(selectionColor2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("selectionColor=");
      buffer.append((object) getSelectionColor());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // With a single field, the result is TYPE_HASH XOR (colour hash plus an offset), and 0 is
      // remapped to TYPE_HASH so the cached value never reads as uncomputed.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= selectionColor.GetHashCode() + 466148999;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
