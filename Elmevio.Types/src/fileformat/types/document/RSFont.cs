/*
 * An immutable font description with twelve fields, of which only density may be null. Instances
 * come from create or from Constr, and each set method returns a copy with one field replaced. eq
 * and GetHashCode compare and hash every field, and the hash is cached after first use. For
 * output, FieldTraverser exposes the fields by index 0 to 11 in declaration order. For input,
 * Constr receives the same indices in order, finishing each field's constructor when the next one
 * starts, and builds the font through create once done is called.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.@base;

namespace elmevio.fileformat.types.document {
  /// <summary>
  /// Immutable font record. Field order 0 to 11 is fontName, fontSize, density, newDensity, color,
  /// bgColor, bold, italic, strike, subSup, underline, shade. The traverser and the constructor
  /// both depend on that order.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSFont : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSFont";

    static RSFont() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Starting value of the hash, and also the replacement when the result is 0.
    /// </summary>
    private const int TYPE_HASH = -1868529104;

    /// <summary>
    /// Lazily filled hash cache, where 0 means "not computed". Every copy made by a setter starts
    /// at 0 again.
    /// </summary>
    private int hash;

    private readonly string fontName;

    private readonly elmevio.fileformat.types.@base.Length fontSize;

    /// <summary>
    /// The one optional field. It may be null, and that is why its getter is named tryGetDensity.
    /// </summary>
    private readonly elmevio.fileformat.types.@base.Length density;

    private readonly elmevio.fileformat.types.@base.Length newDensity;

    private readonly elmevio.fileformat.types.@base.Color color;

    private readonly elmevio.fileformat.types.@base.Color bgColor;

    private readonly bool bold;

    private readonly bool italic;

    private readonly elmevio.fileformat.types.@base.Strike strike;

    private readonly elmevio.fileformat.types.@base.SubSup subSup;

    private readonly elmevio.fileformat.types.@base.Underline underline;

    private readonly elmevio.fileformat.types.@base.Shade shade;

    /// <summary>
    /// Performs no checks. The null rules are enforced by create and by the setters, which are the
    /// only callers.
    /// </summary>
    private RSFont(string fontName, elmevio.fileformat.types.@base.Length fontSize, elmevio.fileformat.types.@base.Length density, elmevio.fileformat.types.@base.Length newDensity, elmevio.fileformat.types.@base.Color color, elmevio.fileformat.types.@base.Color bgColor, bool bold, bool italic, elmevio.fileformat.types.@base.Strike strike, elmevio.fileformat.types.@base.SubSup subSup, elmevio.fileformat.types.@base.Underline underline, elmevio.fileformat.types.@base.Shade shade) {
      hash = 0;
      this.fontName = fontName;
      this.fontSize = fontSize;
      this.density = density;
      this.newDensity = newDensity;
      this.color = color;
      this.bgColor = bgColor;
      this.bold = bold;
      this.italic = italic;
      this.strike = strike;
      this.subSup = subSup;
      this.underline = underline;
      this.shade = shade;
    }

    /// <summary>
    /// Every reference argument except densityOrNull must be non-null. Constr.dispose also goes
    /// through here, so an input that leaves a required field unset fails at this point.
    /// </summary>
    public static elmevio.fileformat.types.document.RSFont create(string fontName, elmevio.fileformat.types.@base.Length fontSize, elmevio.fileformat.types.@base.Length densityOrNull, elmevio.fileformat.types.@base.Length newDensity, elmevio.fileformat.types.@base.Color color, elmevio.fileformat.types.@base.Color bgColor, bool bold, bool italic, elmevio.fileformat.types.@base.Strike strike, elmevio.fileformat.types.@base.SubSup subSup, elmevio.fileformat.types.@base.Underline underline, elmevio.fileformat.types.@base.Shade shade) {
      schema.runtime.err.SchemaException.ensure(fontName != null);
      schema.runtime.err.SchemaException.ensure(fontSize != null);
      schema.runtime.err.SchemaException.ensure(newDensity != null);
      schema.runtime.err.SchemaException.ensure(color != null);
      schema.runtime.err.SchemaException.ensure(bgColor != null);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(strike != null);
      schema.runtime.err.SchemaException.ensure(subSup != null);
      schema.runtime.err.SchemaException.ensure(underline != null);
      schema.runtime.err.SchemaException.ensure(shade != null);
      return new RSFont(fontName, fontSize, densityOrNull, newDensity, color, bgColor, bold, italic, strike, subSup, underline, shade);
    }

    public virtual string getFontName() {
      return fontName;
    }

    public virtual elmevio.fileformat.types.@base.Length getFontSize() {
      return fontSize;
    }

    /// <summary>
    /// Returns null when the font has no density.
    /// </summary>
    public virtual elmevio.fileformat.types.@base.Length tryGetDensity() {
      return density;
    }

    public virtual elmevio.fileformat.types.@base.Length getNewDensity() {
      return newDensity;
    }

    public virtual elmevio.fileformat.types.@base.Color getColor() {
      return color;
    }

    public virtual elmevio.fileformat.types.@base.Color getBgColor() {
      return bgColor;
    }

    public virtual bool getBold() {
      return bold;
    }

    public virtual bool getItalic() {
      return italic;
    }

    public virtual elmevio.fileformat.types.@base.Strike getStrike() {
      return strike;
    }

    public virtual elmevio.fileformat.types.@base.SubSup getSubSup() {
      return subSup;
    }

    public virtual elmevio.fileformat.types.@base.Underline getUnderline() {
      return underline;
    }

    public virtual elmevio.fileformat.types.@base.Shade getShade() {
      return shade;
    }

    /// <summary>
    /// Each setter returns a new RSFont with one field replaced and keeps the same null rule as
    /// create for that field.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSFont setFontName(string fontName) {
      schema.runtime.err.SchemaException.ensure(fontName != null);
      return new RSFont(fontName, fontSize, density, newDensity, color, bgColor, bold, italic, strike, subSup, underline, shade);
    }

    public virtual elmevio.fileformat.types.document.RSFont setFontSize(elmevio.fileformat.types.@base.Length fontSize) {
      schema.runtime.err.SchemaException.ensure(fontSize != null);
      return new RSFont(fontName, fontSize, density, newDensity, color, bgColor, bold, italic, strike, subSup, underline, shade);
    }

    /// <summary>
    /// Accepts null, which clears the optional density.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSFont setDensity(elmevio.fileformat.types.@base.Length densityOrNull) {
      return new RSFont(fontName, fontSize, densityOrNull, newDensity, color, bgColor, bold, italic, strike, subSup, underline, shade);
    }

    public virtual elmevio.fileformat.types.document.RSFont setNewDensity(elmevio.fileformat.types.@base.Length newDensity) {
      schema.runtime.err.SchemaException.ensure(newDensity != null);
      return new RSFont(fontName, fontSize, density, newDensity, color, bgColor, bold, italic, strike, subSup, underline, shade);
    }

    public virtual elmevio.fileformat.types.document.RSFont setColor(elmevio.fileformat.types.@base.Color color) {
      schema.runtime.err.SchemaException.ensure(color != null);
      return new RSFont(fontName, fontSize, density, newDensity, color, bgColor, bold, italic, strike, subSup, underline, shade);
    }

    public virtual elmevio.fileformat.types.document.RSFont setBgColor(elmevio.fileformat.types.@base.Color bgColor) {
      schema.runtime.err.SchemaException.ensure(bgColor != null);
      return new RSFont(fontName, fontSize, density, newDensity, color, bgColor, bold, italic, strike, subSup, underline, shade);
    }

    public virtual elmevio.fileformat.types.document.RSFont setBold(bool bold) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSFont(fontName, fontSize, density, newDensity, color, bgColor, bold, italic, strike, subSup, underline, shade);
    }

    public virtual elmevio.fileformat.types.document.RSFont setItalic(bool italic) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSFont(fontName, fontSize, density, newDensity, color, bgColor, bold, italic, strike, subSup, underline, shade);
    }

    public virtual elmevio.fileformat.types.document.RSFont setStrike(elmevio.fileformat.types.@base.Strike strike) {
      schema.runtime.err.SchemaException.ensure(strike != null);
      return new RSFont(fontName, fontSize, density, newDensity, color, bgColor, bold, italic, strike, subSup, underline, shade);
    }

    public virtual elmevio.fileformat.types.document.RSFont setSubSup(elmevio.fileformat.types.@base.SubSup subSup) {
      schema.runtime.err.SchemaException.ensure(subSup != null);
      return new RSFont(fontName, fontSize, density, newDensity, color, bgColor, bold, italic, strike, subSup, underline, shade);
    }

    public virtual elmevio.fileformat.types.document.RSFont setUnderline(elmevio.fileformat.types.@base.Underline underline) {
      schema.runtime.err.SchemaException.ensure(underline != null);
      return new RSFont(fontName, fontSize, density, newDensity, color, bgColor, bold, italic, strike, subSup, underline, shade);
    }

    public virtual elmevio.fileformat.types.document.RSFont setShade(elmevio.fileformat.types.@base.Shade shade) {
      schema.runtime.err.SchemaException.ensure(shade != null);
      return new RSFont(fontName, fontSize, density, newDensity, color, bgColor, bold, italic, strike, subSup, underline, shade);
    }

    public override bool Equals(object obj) {
      return obj is RSFont && eq((RSFont) obj);
    }

    /// <summary>
    /// Fields are compared in declaration order, and the first mismatch stops the chain.
    /// </summary>
    public virtual bool eq(RSFont obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqFontName(this, obj) && eqFontSize(this, obj) && eqDensity(this, obj) && eqNewDensity(this, obj) && eqColor(this, obj) && eqBgColor(this, obj) && eqBold(this, obj) && eqItalic(this, obj) && eqStrike(this, obj) && eqSubSup(this, obj) && eqUnderline(this, obj) && eqShade(this, obj);
    }

    /// <summary>
    /// The null branches handle each side alone. Names are compared by content through
    /// StringImpl.equals, not by reference.
    /// </summary>
    private static bool eqFontName(elmevio.fileformat.types.document.RSFont o1, elmevio.fileformat.types.document.RSFont o2) {
      string fontName1 = o1.getFontName();
      string fontName2 = o2.getFontName();
      if (fontName1 == null) {
        return fontName2 == null;
      }
      return fontName2 != null && com.ms.vjsharp.lang.StringImpl.equals(fontName1, (object) fontName2);
    }

    private static bool eqFontSize(elmevio.fileformat.types.document.RSFont o1, elmevio.fileformat.types.document.RSFont o2) {
      elmevio.fileformat.types.@base.Length fontSize1 = o1.getFontSize();
      elmevio.fileformat.types.@base.Length fontSize2 = o2.getFontSize();
      if (fontSize1 == null) {
        return fontSize2 == null;
      }
      return fontSize2 != null && fontSize1.eq(fontSize2);
    }

    /// <summary>
    /// Density is the one field where the null branch matters for instances built through create.
    /// Null equals only null.
    /// </summary>
    private static bool eqDensity(elmevio.fileformat.types.document.RSFont o1, elmevio.fileformat.types.document.RSFont o2) {
      elmevio.fileformat.types.@base.Length density1 = o1.tryGetDensity();
      elmevio.fileformat.types.@base.Length density2 = o2.tryGetDensity();
      if (density1 == null) {
        return density2 == null;
      }
      return density2 != null && density1.eq(density2);
    }

    private static bool eqNewDensity(elmevio.fileformat.types.document.RSFont o1, elmevio.fileformat.types.document.RSFont o2) {
      elmevio.fileformat.types.@base.Length newDensity1 = o1.getNewDensity();
      elmevio.fileformat.types.@base.Length newDensity2 = o2.getNewDensity();
      if (newDensity1 == null) {
        return newDensity2 == null;
      }
      return newDensity2 != null && newDensity1.eq(newDensity2);
    }

    private static bool eqColor(elmevio.fileformat.types.document.RSFont o1, elmevio.fileformat.types.document.RSFont o2) {
      elmevio.fileformat.types.@base.Color color1 = o1.getColor();
      elmevio.fileformat.types.@base.Color color2 = o2.getColor();
      if (color1 == null) {
        return color2 == null;
      }
      return color2 != null && color1.eq(color2);
    }

    private static bool eqBgColor(elmevio.fileformat.types.document.RSFont o1, elmevio.fileformat.types.document.RSFont o2) {
      elmevio.fileformat.types.@base.Color bgColor1 = o1.getBgColor();
      elmevio.fileformat.types.@base.Color bgColor2 = o2.getBgColor();
      if (bgColor1 == null) {
        return bgColor2 == null;
      }
      return bgColor2 != null && bgColor1.eq(bgColor2);
    }

    /// <summary>
    /// Plain value comparison, since the two booleans cannot be null.
    /// </summary>
    private static bool eqBold(elmevio.fileformat.types.document.RSFont o1, elmevio.fileformat.types.document.RSFont o2) {
      return o1.getBold() == o2.getBold();
    }

    private static bool eqItalic(elmevio.fileformat.types.document.RSFont o1, elmevio.fileformat.types.document.RSFont o2) {
      return o1.getItalic() == o2.getItalic();
    }

    private static bool eqStrike(elmevio.fileformat.types.document.RSFont o1, elmevio.fileformat.types.document.RSFont o2) {
      elmevio.fileformat.types.@base.Strike strike1 = o1.getStrike();
      elmevio.fileformat.types.@base.Strike strike2 = o2.getStrike();
      if (strike1 == null) {
        return strike2 == null;
      }
      return strike2 != null && strike1.eq(strike2);
    }

    private static bool eqSubSup(elmevio.fileformat.types.document.RSFont o1, elmevio.fileformat.types.document.RSFont o2) {
      elmevio.fileformat.types.@base.SubSup subSup1 = o1.getSubSup();
      elmevio.fileformat.types.@base.SubSup subSup2 = o2.getSubSup();
      if (subSup1 == null) {
        return subSup2 == null;
      }
      return subSup2 != null && subSup1.eq(subSup2);
    }

    private static bool eqUnderline(elmevio.fileformat.types.document.RSFont o1, elmevio.fileformat.types.document.RSFont o2) {
      elmevio.fileformat.types.@base.Underline underline1 = o1.getUnderline();
      elmevio.fileformat.types.@base.Underline underline2 = o2.getUnderline();
      if (underline1 == null) {
        return underline2 == null;
      }
      return underline2 != null && underline1.eq(underline2);
    }

    private static bool eqShade(elmevio.fileformat.types.document.RSFont o1, elmevio.fileformat.types.document.RSFont o2) {
      elmevio.fileformat.types.@base.Shade shade1 = o1.getShade();
      elmevio.fileformat.types.@base.Shade shade2 = o2.getShade();
      if (shade1 == null) {
        return shade2 == null;
      }
      return shade2 != null && shade1.eq(shade2);
    }

    /// <summary>
    /// Produces "{fontName=..., fontSize=..., ..., shade=...}" in declaration order. A null density
    /// is appended as a null object, which StringBuffer prints as "null".
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("fontName=");
      buffer.append(getFontName());
      buffer.append(", ");
      buffer.append("fontSize=");
      buffer.append((object) getFontSize());
      buffer.append(", ");
      buffer.append("density=");
      buffer.append((object) tryGetDensity());
      buffer.append(", ");
      buffer.append("newDensity=");
      buffer.append((object) getNewDensity());
      buffer.append(", ");
      buffer.append("color=");
      buffer.append((object) getColor());
      buffer.append(", ");
      buffer.append("bgColor=");
      buffer.append((object) getBgColor());
      buffer.append(", ");
      buffer.append("bold=");
      buffer.append(getBold());
      buffer.append(", ");
      buffer.append("italic=");
      buffer.append(getItalic());
      buffer.append(", ");
      buffer.append("strike=");
      buffer.append((object) getStrike());
      buffer.append(", ");
      buffer.append("subSup=");
      buffer.append((object) getSubSup());
      buffer.append(", ");
      buffer.append("underline=");
      buffer.append((object) getUnderline());
      buffer.append(", ");
      buffer.append("shade=");
      buffer.append((object) getShade());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed once and cached. Each field's hash plus a constant specific to that field is XORed
    /// into a running value that starts at TYPE_HASH.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each field uses a different constant. If two fields have equal value hashes, for example
        // fontSize and density, the two XOR terms differ and do not cancel each other out.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(fontName) + -1133940534;
        h ^= fontSize.GetHashCode() + -1133783488;
        // A null density still contributes its constant, so "absent" hashes differently from a
        // density whose hash is 0.
        h ^= density != null ? density.GetHashCode() + -850954856 : -850954856;
        h ^= newDensity.GetHashCode() + 52990072;
        h ^= color.GetHashCode() + -1610449901;
        h ^= bgColor.GetHashCode() + 1686435534;
        // Each boolean contributes one of two fixed constants, depending on its value.
        h ^= !bold ? 606169130 : -606169131;
        h ^= !italic ? -1791722369 : 1791722368;
        h ^= strike.GetHashCode() + 2078517506;
        h ^= subSup.GetHashCode() + 2078943550;
        h ^= underline.GetHashCode() + -263242884;
        h ^= shade.GetHashCode() + -1595893027;
        // A result of 0 is replaced with TYPE_HASH, so the cache test above stays meaningful.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    /// <summary>
    /// Struct traversal. Fields are read by index through FieldTraverser.tryGetField.
    /// </summary>
    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSFont.FieldTraverser(this);
    }

    public static RSFont.Constr constructor() {
      return new RSFont.Constr();
    }

    /// <summary>
    /// Step-by-step builder driven by FieldConstr. Each field's constructor is kept only while that
    /// field is in progress, and its finished value is stored in the matching Val field.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Index of the next field to start, from 0 to 12. The field in progress is next - 1.
      /// </summary>
      private int next;

      private bool isDone;

      /// <summary>
      /// The ConstrOrNull fields are non-null only between the start of a field and its disposal in
      /// disposePrevious.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr fontNameConstrOrNull;

      private elmevio.fileformat.types.@base.Length.Constr fontSizeConstrOrNull;

      private elmevio.fileformat.types.@base.Length.Constr densityConstrOrNull;

      private elmevio.fileformat.types.@base.Length.Constr newDensityConstrOrNull;

      private elmevio.fileformat.types.@base.Color.Constr colorConstrOrNull;

      private elmevio.fileformat.types.@base.Color.Constr bgColorConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr boldConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr italicConstrOrNull;

      private elmevio.fileformat.types.@base.Strike.Constr strikeConstrOrNull;

      private elmevio.fileformat.types.@base.SubSup.Constr subSupConstrOrNull;

      private elmevio.fileformat.types.@base.Underline.Constr underlineConstrOrNull;

      private elmevio.fileformat.types.@base.Shade.Constr shadeConstrOrNull;

      /// <summary>
      /// Finished field values, read by dispose. densityVal stays null when density is skipped.
      /// </summary>
      private string fontNameVal;

      private elmevio.fileformat.types.@base.Length fontSizeVal;

      private elmevio.fileformat.types.@base.Length densityVal;

      private elmevio.fileformat.types.@base.Length newDensityVal;

      private elmevio.fileformat.types.@base.Color colorVal;

      private elmevio.fileformat.types.@base.Color bgColorVal;

      private bool boldVal;

      private bool italicVal;

      private elmevio.fileformat.types.@base.Strike strikeVal;

      private elmevio.fileformat.types.@base.SubSup subSupVal;

      private elmevio.fileformat.types.@base.Underline underlineVal;

      private elmevio.fileformat.types.@base.Shade shadeVal;

      public Constr() {
        next = 0;
        isDone = false;
        fontNameConstrOrNull = null;
        fontSizeConstrOrNull = null;
        densityConstrOrNull = null;
        newDensityConstrOrNull = null;
        colorConstrOrNull = null;
        bgColorConstrOrNull = null;
        boldConstrOrNull = null;
        italicConstrOrNull = null;
        strikeConstrOrNull = null;
        subSupConstrOrNull = null;
        underlineConstrOrNull = null;
        shadeConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSFont.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Fails unless done has run. create then rejects any required value that is still null.
      /// </summary>
      public virtual RSFont dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSFont.create(fontNameVal, fontSizeVal, densityVal, newDensityVal, colorVal, bgColorVal, boldVal, italicVal, strikeVal, subSupVal, underlineVal, shadeVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.RSFont.Constr owner;

        /// <summary>
        /// Finishes the field at index next - 1, stores its value, and clears its constructor.
        /// Non-optional fields go through SchemaException.errN before dispose.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            // Nothing has been started yet, so there is nothing to finish.
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.fontNameConstrOrNull);
              // The simple constructor's value is converted with asString. bold and italic use
              // asBool the same way.
              owner.fontNameVal = owner.fontNameConstrOrNull.dispose().asString();
              owner.fontNameConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.fontSizeConstrOrNull);
              owner.fontSizeVal = owner.fontSizeConstrOrNull.dispose();
              owner.fontSizeConstrOrNull = null;
              break;
            case 2 :
              // There is no constructor here when density was skipped, so the null case is left
              // alone and densityVal keeps the null that skipNextOptField set.
              if (owner.densityConstrOrNull != null) {
                owner.densityVal = owner.densityConstrOrNull.dispose();
                owner.densityConstrOrNull = null;
              }
              break;
            case 3 :
              schema.runtime.err.SchemaException.errN(owner.newDensityConstrOrNull);
              owner.newDensityVal = owner.newDensityConstrOrNull.dispose();
              owner.newDensityConstrOrNull = null;
              break;
            case 4 :
              schema.runtime.err.SchemaException.errN(owner.colorConstrOrNull);
              owner.colorVal = owner.colorConstrOrNull.dispose();
              owner.colorConstrOrNull = null;
              break;
            case 5 :
              schema.runtime.err.SchemaException.errN(owner.bgColorConstrOrNull);
              owner.bgColorVal = owner.bgColorConstrOrNull.dispose();
              owner.bgColorConstrOrNull = null;
              break;
            case 6 :
              schema.runtime.err.SchemaException.errN(owner.boldConstrOrNull);
              owner.boldVal = owner.boldConstrOrNull.dispose().asBool();
              owner.boldConstrOrNull = null;
              break;
            case 7 :
              schema.runtime.err.SchemaException.errN(owner.italicConstrOrNull);
              owner.italicVal = owner.italicConstrOrNull.dispose().asBool();
              owner.italicConstrOrNull = null;
              break;
            case 8 :
              schema.runtime.err.SchemaException.errN(owner.strikeConstrOrNull);
              owner.strikeVal = owner.strikeConstrOrNull.dispose();
              owner.strikeConstrOrNull = null;
              break;
            case 9 :
              schema.runtime.err.SchemaException.errN(owner.subSupConstrOrNull);
              owner.subSupVal = owner.subSupConstrOrNull.dispose();
              owner.subSupConstrOrNull = null;
              break;
            case 10 :
              schema.runtime.err.SchemaException.errN(owner.underlineConstrOrNull);
              owner.underlineVal = owner.underlineConstrOrNull.dispose();
              owner.underlineConstrOrNull = null;
              break;
            case 11 :
              schema.runtime.err.SchemaException.errN(owner.shadeConstrOrNull);
              owner.shadeVal = owner.shadeConstrOrNull.dispose();
              owner.shadeConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Finishes the previous field, then opens the constructor for field next and advances
        /// next. Example: with next = 3 after density was skipped, the call leaves density
        /// untouched, creates the newDensity constructor, sets next to 4, and returns it untyped.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          // Fields 0, 6 and 7 are simple values and get a SimpleConstr directly. The others use
          // their own type's constructor through asUntyped. Index 12 or higher throws.
          switch (field) {
            case 0 :
              owner.fontNameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.fontNameConstrOrNull;
              break;
            case 1 :
              owner.fontSizeConstrOrNull = elmevio.fileformat.types.@base.Length.constructor();
              result = owner.fontSizeConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.densityConstrOrNull = elmevio.fileformat.types.@base.Length.constructor();
              result = owner.densityConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.newDensityConstrOrNull = elmevio.fileformat.types.@base.Length.constructor();
              result = owner.newDensityConstrOrNull.asUntyped();
              break;
            case 4 :
              owner.colorConstrOrNull = elmevio.fileformat.types.@base.Color.constructor();
              result = owner.colorConstrOrNull.asUntyped();
              break;
            case 5 :
              owner.bgColorConstrOrNull = elmevio.fileformat.types.@base.Color.constructor();
              result = owner.bgColorConstrOrNull.asUntyped();
              break;
            case 6 :
              owner.boldConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.boldConstrOrNull;
              break;
            case 7 :
              owner.italicConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.italicConstrOrNull;
              break;
            case 8 :
              owner.strikeConstrOrNull = elmevio.fileformat.types.@base.Strike.constructor();
              result = owner.strikeConstrOrNull.asUntyped();
              break;
            case 9 :
              owner.subSupConstrOrNull = elmevio.fileformat.types.@base.SubSup.constructor();
              result = owner.subSupConstrOrNull.asUntyped();
              break;
            case 10 :
              owner.underlineConstrOrNull = elmevio.fileformat.types.@base.Underline.constructor();
              result = owner.underlineConstrOrNull.asUntyped();
              break;
            case 11 :
              owner.shadeConstrOrNull = elmevio.fileformat.types.@base.Shade.constructor();
              result = owner.shadeConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Only density (index 2) may be skipped, and skipping sets densityVal to null. For any
        /// other index it throws, after next has already been advanced.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          switch (field) {
            case 2 :
              owner.densityVal = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// No field has a default value, which matches isDefault always returning false.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires all twelve fields to have been started and done not yet called. disposePrevious
        /// then finishes shade, the last field.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 12);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSFont.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read side of the struct. Index i returns field i in the order shown in the class comment.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.RSFont obj;

      /// <summary>
      /// fontName, bold and italic are wrapped in small traversers that produce a SimpleVal. The
      /// other fields are returned directly as their own traversers.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new RSFont.FieldTraverser.FontNameTraverser(this);
            break;
          case 1 :
            result = obj.getFontSize();
            break;
          case 2 :
            // May be null, because density is optional.
            result = obj.tryGetDensity();
            break;
          case 3 :
            result = obj.getNewDensity();
            break;
          case 4 :
            result = obj.getColor();
            break;
          case 5 :
            result = obj.getBgColor();
            break;
          case 6 :
            result = new RSFont.FieldTraverser.BoldTraverser(this);
            break;
          case 7 :
            result = new RSFont.FieldTraverser.ItalicTraverser(this);
            break;
          case 8 :
            result = obj.getStrike();
            break;
          case 9 :
            result = obj.getSubSup();
            break;
          case 10 :
            result = obj.getUnderline();
            break;
          case 11 :
            result = obj.getShade();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSFont obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Reads the name through owner.obj each time it is asked, so it always reflects the
      /// traversed font.
      /// </summary>
      public class FontNameTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSFont.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getFontName());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public FontNameTraverser(RSFont.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Exposes the bold flag as a boolean SimpleVal.
      /// </summary>
      public class BoldTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSFont.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getBold());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public BoldTraverser(RSFont.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Exposes the italic flag as a boolean SimpleVal.
      /// </summary>
      public class ItalicTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSFont.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getItalic());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ItalicTraverser(RSFont.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
