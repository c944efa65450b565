/*
 * Describes a group of optional chart settings as an immutable value of nine fields, any of which
 * may be null. create and every set method build a new instance through the private constructor,
 * copying the fields they do not replace, so the receiver is left untouched. eq compares the
 * fields in a fixed order through one helper per field. Each helper treats two nulls as equal and
 * otherwise defers to the nested type's eq, to Boolean.Equals or to StringImpl.equals. GetHashCode
 * folds all nine fields into one value and caches it in hash.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ChartStyleModify : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed for the hash, and the substitute stored when the mixed result comes out as zero.
    /// </summary>
    private const int TYPE_HASH = 427546413;

    /// <summary>
    /// Lazily filled hash cache. Zero means not yet computed.
    /// </summary>
    private int hash;

    /// <summary>
    /// Like every field below it, this may be null. No method of this class checks any of them for
    /// null.
    /// </summary>
    private readonly elmevio.reportschema.document.ChartElemPtr elemToModify;

    private readonly elmevio.reportschema.document.RSStyleModifier modifyTextStyle;

    private readonly string modifyText;

    /// <summary>
    /// A boxed java.lang.Boolean rather than bool, so besides true and false it can also be null.
    /// eqModifyVisible compares it by value through Equals.
    /// </summary>
    private readonly java.lang.Boolean modifyVisible;

    private readonly elmevio.reportschema.document.RSStyleBorderLine modifyBorderLine;

    private readonly elmevio.reportschema.document.RSChartBackground modifyBackground;

    private readonly elmevio.reportschema.document.RSChartWallColor modifyWallBackground;

    private readonly elmevio.reportschema.document.RSChartRange modifyRange;

    private readonly elmevio.reportschema.document.RSSerieStyle modifySerieBackground;

    /// <summary>
    /// Stores the arguments as given. create and the set methods are its only callers, and none of
    /// them rejects null.
    /// </summary>
    private ChartStyleModify(elmevio.reportschema.document.ChartElemPtr elemToModify, elmevio.reportschema.document.RSStyleModifier modifyTextStyle, string modifyText, java.lang.Boolean modifyVisible, elmevio.reportschema.document.RSStyleBorderLine modifyBorderLine, elmevio.reportschema.document.RSChartBackground modifyBackground, elmevio.reportschema.document.RSChartWallColor modifyWallBackground, elmevio.reportschema.document.RSChartRange modifyRange, elmevio.reportschema.document.RSSerieStyle modifySerieBackground) {
      hash = 0;
      this.elemToModify = elemToModify;
      this.modifyTextStyle = modifyTextStyle;
      this.modifyText = modifyText;
      this.modifyVisible = modifyVisible;
      this.modifyBorderLine = modifyBorderLine;
      this.modifyBackground = modifyBackground;
      this.modifyWallBackground = modifyWallBackground;
      this.modifyRange = modifyRange;
      this.modifySerieBackground = modifySerieBackground;
    }

    /// <summary>
    /// Accepts null for every argument. With all nine null the result is still a usable instance:
    /// its hash is TYPE_HASH XORed with the nine per-field constants from GetHashCode.
    /// </summary>
    public static elmevio.reportschema.document.ChartStyleModify create(elmevio.reportschema.document.ChartElemPtr elemToModifyOrNull, elmevio.reportschema.document.RSStyleModifier modifyTextStyleOrNull, string modifyTextOrNull, java.lang.Boolean modifyVisibleOrNull, elmevio.reportschema.document.RSStyleBorderLine modifyBorderLineOrNull, elmevio.reportschema.document.RSChartBackground modifyBackgroundOrNull, elmevio.reportschema.document.RSChartWallColor modifyWallBackgroundOrNull, elmevio.reportschema.document.RSChartRange modifyRangeOrNull, elmevio.reportschema.document.RSSerieStyle modifySerieBackgroundOrNull) {
      return new ChartStyleModify(elemToModifyOrNull, modifyTextStyleOrNull, modifyTextOrNull, modifyVisibleOrNull, modifyBorderLineOrNull, modifyBackgroundOrNull, modifyWallBackgroundOrNull, modifyRangeOrNull, modifySerieBackgroundOrNull);
    }

    /// <summary>
    /// The tryGet prefix marks getters whose result may be null, so callers must test before
    /// dereferencing.
    /// </summary>
    public virtual elmevio.reportschema.document.ChartElemPtr tryGetElemToModify() {
      return elemToModify;
    }

    public virtual elmevio.reportschema.document.RSStyleModifier tryGetModifyTextStyle() {
      return modifyTextStyle;
    }

    public virtual string tryGetModifyText() {
      return modifyText;
    }

    public virtual java.lang.Boolean tryGetModifyVisible() {
      return modifyVisible;
    }

    public virtual elmevio.reportschema.document.RSStyleBorderLine tryGetModifyBorderLine() {
      return modifyBorderLine;
    }

    public virtual elmevio.reportschema.document.RSChartBackground tryGetModifyBackground() {
      return modifyBackground;
    }

    public virtual elmevio.reportschema.document.RSChartWallColor tryGetModifyWallBackground() {
      return modifyWallBackground;
    }

    public virtual elmevio.reportschema.document.RSChartRange tryGetModifyRange() {
      return modifyRange;
    }

    public virtual elmevio.reportschema.document.RSSerieStyle tryGetModifySerieBackground() {
      return modifySerieBackground;
    }

    /// <summary>
    /// Each set method returns a new instance that differs in one field only. For example,
    /// setModifyText("x") keeps the other eight references, and the receiver still holds its
    /// previous text. Passing null clears that field in the copy.
    /// </summary>
    public virtual elmevio.reportschema.document.ChartStyleModify setElemToModify(elmevio.reportschema.document.ChartElemPtr elemToModifyOrNull) {
      return new ChartStyleModify(elemToModifyOrNull, modifyTextStyle, modifyText, modifyVisible, modifyBorderLine, modifyBackground, modifyWallBackground, modifyRange, modifySerieBackground);
    }

    public virtual elmevio.reportschema.document.ChartStyleModify setModifyTextStyle(elmevio.reportschema.document.RSStyleModifier modifyTextStyleOrNull) {
      return new ChartStyleModify(elemToModify, modifyTextStyleOrNull, modifyText, modifyVisible, modifyBorderLine, modifyBackground, modifyWallBackground, modifyRange, modifySerieBackground);
    }

    public virtual elmevio.reportschema.document.ChartStyleModify setModifyText(string modifyTextOrNull) {
      return new ChartStyleModify(elemToModify, modifyTextStyle, modifyTextOrNull, modifyVisible, modifyBorderLine, modifyBackground, modifyWallBackground, modifyRange, modifySerieBackground);
    }

    public virtual elmevio.reportschema.document.ChartStyleModify setModifyVisible(java.lang.Boolean modifyVisibleOrNull) {
      return new ChartStyleModify(elemToModify, modifyTextStyle, modifyText, modifyVisibleOrNull, modifyBorderLine, modifyBackground, modifyWallBackground, modifyRange, modifySerieBackground);
    }

    public virtual elmevio.reportschema.document.ChartStyleModify setModifyBorderLine(elmevio.reportschema.document.RSStyleBorderLine modifyBorderLineOrNull) {
      return new ChartStyleModify(elemToModify, modifyTextStyle, modifyText, modifyVisible, modifyBorderLineOrNull, modifyBackground, modifyWallBackground, modifyRange, modifySerieBackground);
    }

    public virtual elmevio.reportschema.document.ChartStyleModify setModifyBackground(elmevio.reportschema.document.RSChartBackground modifyBackgroundOrNull) {
      return new ChartStyleModify(elemToModify, modifyTextStyle, modifyText, modifyVisible, modifyBorderLine, modifyBackgroundOrNull, modifyWallBackground, modifyRange, modifySerieBackground);
    }

    public virtual elmevio.reportschema.document.ChartStyleModify setModifyWallBackground(elmevio.reportschema.document.RSChartWallColor modifyWallBackgroundOrNull) {
      return new ChartStyleModify(elemToModify, modifyTextStyle, modifyText, modifyVisible, modifyBorderLine, modifyBackground, modifyWallBackgroundOrNull, modifyRange, modifySerieBackground);
    }

    public virtual elmevio.reportschema.document.ChartStyleModify setModifyRange(elmevio.reportschema.document.RSChartRange modifyRangeOrNull) {
      return new ChartStyleModify(elemToModify, modifyTextStyle, modifyText, modifyVisible, modifyBorderLine, modifyBackground, modifyWallBackground, modifyRangeOrNull, modifySerieBackground);
    }

    public virtual elmevio.reportschema.document.ChartStyleModify setModifySerieBackground(elmevio.reportschema.document.RSSerieStyle modifySerieBackgroundOrNull) {
      return new ChartStyleModify(elemToModify, modifyTextStyle, modifyText, modifyVisible, modifyBorderLine, modifyBackground, modifyWallBackground, modifyRange, modifySerieBackgroundOrNull);
    }

    /// <summary>
    /// Any object that is not a ChartStyleModify, including null, fails the type test and gives
    /// false before eq is reached.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is ChartStyleModify && eq((ChartStyleModify) obj);
    }

    /// <summary>
    /// Null gives false and the same reference gives true. Otherwise the nine field helpers run in
    /// declaration order joined by &amp;&amp;, so the first unequal field skips the rest.
    /// </summary>
    public virtual bool eq(ChartStyleModify obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqElemToModify(this, obj) && eqModifyTextStyle(this, obj) && eqModifyText(this, obj) && eqModifyVisible(this, obj) && eqModifyBorderLine(this, obj) && eqModifyBackground(this, obj) && eqModifyWallBackground(this, obj) && eqModifyRange(this, obj) && eqModifySerieBackground(this, obj);
    }

    /// <summary>
    /// Every eq helper in this class follows the same rule. Two nulls are equal, and a null against
    /// a value is unequal. Two values are compared by the nested type's own eq, or by Equals or
    /// StringImpl.equals for the Boolean and the string.
    /// </summary>
    private static bool eqElemToModify(elmevio.reportschema.document.ChartStyleModify o1, elmevio.reportschema.document.ChartStyleModify o2) {
      elmevio.reportschema.document.ChartElemPtr elemToModify1 = o1.tryGetElemToModify();
      elmevio.reportschema.document.ChartElemPtr elemToModify2 = o2.tryGetElemToModify();
      if (elemToModify1 == null) {
        return elemToModify2 == null;
      }
      return elemToModify2 != null && elemToModify1.eq(elemToModify2);
    }

    private static bool eqModifyTextStyle(elmevio.reportschema.document.ChartStyleModify o1, elmevio.reportschema.document.ChartStyleModify o2) {
      elmevio.reportschema.document.RSStyleModifier modifyTextStyle1 = o1.tryGetModifyTextStyle();
      elmevio.reportschema.document.RSStyleModifier modifyTextStyle2 = o2.tryGetModifyTextStyle();
      if (modifyTextStyle1 == null) {
        return modifyTextStyle2 == null;
      }
      return modifyTextStyle2 != null && modifyTextStyle1.eq(modifyTextStyle2);
    }

    /// <summary>
    /// The string is compared through StringImpl.equals rather than by reference, with the same
    /// null handling as the other fields.
    /// </summary>
    private static bool eqModifyText(elmevio.reportschema.document.ChartStyleModify o1, elmevio.reportschema.document.ChartStyleModify o2) {
      string modifyText1 = o1.tryGetModifyText();
      string modifyText2 = o2.tryGetModifyText();
      if (modifyText1 == null) {
        return modifyText2 == null;
      }
      return modifyText2 != null && com.ms.vjsharp.lang.StringImpl.equals(modifyText1, (object) modifyText2);
    }

    private static bool eqModifyVisible(elmevio.reportschema.document.ChartStyleModify o1, elmevio.reportschema.document.ChartStyleModify o2) {
      java.lang.Boolean modifyVisible1 = o1.tryGetModifyVisible();
      java.lang.Boolean modifyVisible2 = o2.tryGetModifyVisible();
      if (modifyVisible1 == null) {
        return modifyVisible2 == null;
      }
      // Boolean.Equals compares the wrapped value, so two separate Boolean objects that both hold
      // true match.
      return modifyVisible2 != null && modifyVisible1.Equals((object) modifyVisible2);
    }

    private static bool eqModifyBorderLine(elmevio.reportschema.document.ChartStyleModify o1, elmevio.reportschema.document.ChartStyleModify o2) {
      elmevio.reportschema.document.RSStyleBorderLine modifyBorderLine1 = o1.tryGetModifyBorderLine();
      elmevio.reportschema.document.RSStyleBorderLine modifyBorderLine2 = o2.tryGetModifyBorderLine();
      if (modifyBorderLine1 == null) {
        return modifyBorderLine2 == null;
      }
      return modifyBorderLine2 != null && modifyBorderLine1.eq(modifyBorderLine2);
    }

    private static bool eqModifyBackground(elmevio.reportschema.document.ChartStyleModify o1, elmevio.reportschema.document.ChartStyleModify o2) {
      elmevio.reportschema.document.RSChartBackground modifyBackground1 = o1.tryGetModifyBackground();
      elmevio.reportschema.document.RSChartBackground modifyBackground2 = o2.tryGetModifyBackground();
      if (modifyBackground1 == null) {
        return modifyBackground2 == null;
      }
      return modifyBackground2 != null && modifyBackground1.eq(modifyBackground2);
    }

    private static bool eqModifyWallBackground(elmevio.reportschema.document.ChartStyleModify o1, elmevio.reportschema.document.ChartStyleModify o2) {
      elmevio.reportschema.document.RSChartWallColor modifyWallBackground1 = o1.tryGetModifyWallBackground();
      elmevio.reportschema.document.RSChartWallColor modifyWallBackground2 = o2.tryGetModifyWallBackground();
      if (modifyWallBackground1 == null) {
        return modifyWallBackground2 == null;
      }
      return modifyWallBackground2 != null && modifyWallBackground1.eq(modifyWallBackground2);
    }

    private static bool eqModifyRange(elmevio.reportschema.document.ChartStyleModify o1, elmevio.reportschema.document.ChartStyleModify o2) {
      elmevio.reportschema.document.RSChartRange modifyRange1 = o1.tryGetModifyRange();
      elmevio.reportschema.document.RSChartRange modifyRange2 = o2.tryGetModifyRange();
      if (modifyRange1 == null) {
        return modifyRange2 == null;
      }
      return modifyRange2 != null && modifyRange1.eq(modifyRange2);
    }

    private static bool eqModifySerieBackground(elmevio.reportschema.document.ChartStyleModify o1, elmevio.reportschema.document.ChartStyleModify o2) {
      elmevio.reportschema.document.RSSerieStyle modifySerieBackground1 = o1.tryGetModifySerieBackground();
      elmevio.reportschema.document.RSSerieStyle modifySerieBackground2 = o2.tryGetModifySerieBackground();
      if (modifySerieBackground1 == null) {
        return modifySerieBackground2 == null;
      }
      return modifySerieBackground2 != null && modifySerieBackground1.eq(modifySerieBackground2);
    }

    /// <summary>
    /// Fields print in declaration order inside braces, separated by ", ". The casts select the
    /// object overload of append, so each nested value contributes its own string form.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("elemToModify=");
      buffer.append((object) tryGetElemToModify());
      buffer.append(", ");
      buffer.append("modifyTextStyle=");
      buffer.append((object) tryGetModifyTextStyle());
      buffer.append(", ");
      buffer.append("modifyText=");
      buffer.append(tryGetModifyText());
      buffer.append(", ");
      buffer.append("modifyVisible=");
      buffer.append((object) tryGetModifyVisible());
      buffer.append(", ");
      buffer.append("modifyBorderLine=");
      buffer.append((object) tryGetModifyBorderLine());
      buffer.append(", ");
      buffer.append("modifyBackground=");
      buffer.append((object) tryGetModifyBackground());
      buffer.append(", ");
      buffer.append("modifyWallBackground=");
      buffer.append((object) tryGetModifyWallBackground());
      buffer.append(", ");
      buffer.append("modifyRange=");
      buffer.append((object) tryGetModifyRange());
      buffer.append(", ");
      buffer.append("modifySerieBackground=");
      buffer.append((object) tryGetModifySerieBackground());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Recomputes only while the cache is zero. Later calls return the stored value, which the
    /// readonly fields keep valid.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // A null field contributes only its constant, and a set field contributes its hash plus
        // that constant. For example, with only modifyText set, h is TYPE_HASH XORed with
        // (hashCode(modifyText) + -883071401) and the other eight constants.
        h ^= elemToModify != null ? elemToModify.GetHashCode() + 1216047380 : 1216047380;
        h ^= modifyTextStyle != null ? modifyTextStyle.GetHashCode() + 1850746266 : 1850746266;
        // The constants differ per field, so two fields whose nested hashes are equal do not
        // cancel each other out under XOR.
        h ^= modifyText != null ? com.ms.vjsharp.lang.StringImpl.hashCode(modifyText) + -883071401 : -883071401;
        h ^= modifyVisible != null ? modifyVisible.GetHashCode() + 979257096 : 979257096;
        h ^= modifyBorderLine != null ? modifyBorderLine.GetHashCode() + 1511177194 : 1511177194;
        h ^= modifyBackground != null ? modifyBackground.GetHashCode() + -1645711656 : -1645711656;
        h ^= modifyWallBackground != null ? modifyWallBackground.GetHashCode() + -1014185150 : -1014185150;
        h ^= modifyRange != null ? modifyRange.GetHashCode() + -1607385773 : -1607385773;
        h ^= modifySerieBackground != null ? modifySerieBackground.GetHashCode() + 1843075168 : 1843075168;
        // Zero is swapped for TYPE_HASH because zero is the cache's unset marker.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
