/*
 * Immutable pair of CCLabel values, a default label and a more-colors label; it is the payload
 * CCLogicCmd.createSetLabels carries. create and the setters require both labels to be non-null,
 * and each setter returns a new CCLabels that keeps the other label. Equality compares the labels
 * pairwise with CCLabel.eq, and the hash code is cached after first use.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.ui.compLib.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class CCLabels : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1889170305;

    /// <summary>
    /// Cached hash code; 0 marks it as not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.ui.compLib.types.CCLabel defaultLabel;

    private readonly elmevio.ui.compLib.types.CCLabel moreColors;

    /// <summary>
    /// Private so that every instance goes through the null checks in create or a setter.
    /// </summary>
    private CCLabels(elmevio.ui.compLib.types.CCLabel defaultLabel, elmevio.ui.compLib.types.CCLabel moreColors) {
      hash = 0;
      this.defaultLabel = defaultLabel;
      this.moreColors = moreColors;
    }

    public static elmevio.ui.compLib.types.CCLabels create(elmevio.ui.compLib.types.CCLabel defaultLabel, elmevio.ui.compLib.types.CCLabel moreColors) {
      schema.runtime.err.SchemaException.ensure(defaultLabel != null);
      schema.runtime.err.SchemaException.ensure(moreColors != null);
      return new CCLabels(defaultLabel, moreColors);
    }

    public virtual elmevio.ui.compLib.types.CCLabel getDefaultLabel() {
      return defaultLabel;
    }

    public virtual elmevio.ui.compLib.types.CCLabel getMoreColors() {
      return moreColors;
    }

    /// <summary>
    /// Returns a copy with only defaultLabel replaced; the receiver and its moreColors label stay
    /// as they were.
    /// </summary>
    public virtual elmevio.ui.compLib.types.CCLabels setDefaultLabel(elmevio.ui.compLib.types.CCLabel defaultLabel) {
      schema.runtime.err.SchemaException.ensure(defaultLabel != null);
      return new CCLabels(defaultLabel, moreColors);
    }

    public virtual elmevio.ui.compLib.types.CCLabels setMoreColors(elmevio.ui.compLib.types.CCLabel moreColors) {
      schema.runtime.err.SchemaException.ensure(moreColors != null);
      return new CCLabels(defaultLabel, moreColors);
    }

    public override bool Equals(object obj) {
      return obj is CCLabels && eq((CCLabels) obj);
    }

    public virtual bool eq(CCLabels obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Compares defaultLabel first; moreColors is only checked when those match.
      return eqDefaultLabel(this, obj) && eqMoreColors(this, obj);
    }

    private static bool eqDefaultLabel(elmevio.ui.compLib.types.CCLabels o1, elmevio.ui.compLib.types.CCLabels o2) {
      elmevio.ui.compLib.types.CCLabel defaultLabel1 = o1.getDefaultLabel();
      elmevio.ui.compLib.types.CCLabel defaultLabel2 = o2.getDefaultLabel();
      if (defaultLabel1 == null) {
        return defaultLabel2 == null;
      }
      return defaultLabel2 != null && defaultLabel1.eq(defaultLabel2);
    }

    private static bool eqMoreColors(elmevio.ui.compLib.types.CCLabels o1, elmevio.ui.compLib.types.CCLabels o2) {
      elmevio.ui.compLib.types.CCLabel moreColors1 = o1.getMoreColors();
      elmevio.ui.compLib.types.CCLabel moreColors2 = o2.getMoreColors();
      if (moreColors1 == null) {
        return moreColors2 == null;
      }
      return moreColors2 != null && moreColors1.eq(moreColors2);
    }

    /// <summary>
    /// Output nests each label's own form, e.g. {defaultLabel={text=..., font=...},
    /// moreColors={...}}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("defaultLabel=");
      buffer.append((object) getDefaultLabel());
      buffer.append(", ");
      buffer.append("moreColors=");
      buffer.append((object) getMoreColors());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // XORs each label's hash plus its own fixed offset onto TYPE_HASH on first call; a zero
      // result becomes TYPE_HASH so the value is not recomputed on every call.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= defaultLabel.GetHashCode() + 898598531;
        h ^= moreColors.GetHashCode() + 1775858293;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
