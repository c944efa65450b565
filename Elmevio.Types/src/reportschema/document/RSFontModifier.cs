/*
 * Holds an immutable set of eleven optional text-formatting values: font name, font size, density,
 * color, background color, bold, italic, strike, sub/superscript, underline and shade. Any of
 * these may be null to mean "not set". Each setter returns a new instance, and equality and the
 * cached hash treat two nulls as equal. A schema runtime reads an instance through FieldTraverser
 * by field index 0 to 10, and builds one through Constr and its FieldConstr wrapper. The builder
 * visits those indices strictly in order, then needs done() and finally dispose().
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  /// <summary>
  /// Lists ImmObject as an interface of this class; the class also declares it directly in its base
  /// list below.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSFontModifier : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Refers to the same schema object as MetaSchemaRSClipboard.SCHEMA; it is assigned once in the
    /// static constructor below.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSFontModifier";

    /// <summary>
    /// Copies the clipboard meta-schema reference, so SCHEMA and that class share one schema object
    /// instead of each holding a separate one.
    /// </summary>
    static RSFontModifier() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    /// <summary>
    /// Starting value for GetHashCode. It is also used in place of a computed hash of 0, because 0
    /// marks the cache as empty.
    /// </summary>
    private const int TYPE_HASH = 1560131879;

    /// <summary>
    /// Cache for GetHashCode. 0 means "not yet computed". It is the only field that changes after
    /// construction.
    /// </summary>
    private int hash;

    /// <summary>
    /// Null means no font name was given. The builder and the traverser treat this as an absent
    /// optional field.
    /// </summary>
    private readonly string fontName;

    private readonly elmevio.reportschema.@base.Length fontSize;

    private readonly elmevio.reportschema.@base.Length density;

    private readonly elmevio.reportschema.@base.Color color;

    private readonly elmevio.reportschema.@base.Color bgColor;

    /// <summary>
    /// Boxed Boolean rather than bool, so null ("not set") can be told apart from an explicit
    /// false. The same applies to italic.
    /// </summary>
    private readonly java.lang.Boolean bold;

    private readonly java.lang.Boolean italic;

    private readonly elmevio.reportschema.@base.Strike strike;

    private readonly elmevio.reportschema.@base.SubSup subSup;

    private readonly elmevio.reportschema.@base.Underline underline;

    private readonly elmevio.reportschema.@base.Shade shade;

    /// <summary>
    /// Stores every argument as given, with no null or range checks. hash starts at 0, so the first
    /// GetHashCode call computes it.
    /// </summary>
    private RSFontModifier(string fontName, elmevio.reportschema.@base.Length fontSize, elmevio.reportschema.@base.Length density, elmevio.reportschema.@base.Color color, elmevio.reportschema.@base.Color bgColor, java.lang.Boolean bold, java.lang.Boolean italic, elmevio.reportschema.@base.Strike strike, elmevio.reportschema.@base.SubSup subSup, elmevio.reportschema.@base.Underline underline, elmevio.reportschema.@base.Shade shade) {
      hash = 0;
      this.fontName = fontName;
      this.fontSize = fontSize;
      this.density = density;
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
    /// Public factory. Every argument may be null, and the arguments are passed straight to the
    /// private constructor in field order.
    /// </summary>
    public static elmevio.reportschema.document.RSFontModifier create(string fontNameOrNull, elmevio.reportschema.@base.Length fontSizeOrNull, elmevio.reportschema.@base.Length densityOrNull, elmevio.reportschema.@base.Color colorOrNull, elmevio.reportschema.@base.Color bgColorOrNull, java.lang.Boolean boldOrNull, java.lang.Boolean italicOrNull, elmevio.reportschema.@base.Strike strikeOrNull, elmevio.reportschema.@base.SubSup subSupOrNull, elmevio.reportschema.@base.Underline underlineOrNull, elmevio.reportschema.@base.Shade shadeOrNull) {
      return new RSFontModifier(fontNameOrNull, fontSizeOrNull, densityOrNull, colorOrNull, bgColorOrNull, boldOrNull, italicOrNull, strikeOrNull, subSupOrNull, underlineOrNull, shadeOrNull);
    }

    /// <summary>
    /// Each tryGet accessor returns the stored value, or null when the field is unset. Equality,
    /// hashing, ToString and the traversers all read fields through these accessors or the fields
    /// directly.
    /// </summary>
    public virtual string tryGetFontName() {
      return fontName;
    }

    public virtual elmevio.reportschema.@base.Length tryGetFontSize() {
      return fontSize;
    }

    public virtual elmevio.reportschema.@base.Length tryGetDensity() {
      return density;
    }

    public virtual elmevio.reportschema.@base.Color tryGetColor() {
      return color;
    }

    public virtual elmevio.reportschema.@base.Color tryGetBgColor() {
      return bgColor;
    }

    public virtual java.lang.Boolean tryGetBold() {
      return bold;
    }

    public virtual java.lang.Boolean tryGetItalic() {
      return italic;
    }

    public virtual elmevio.reportschema.@base.Strike tryGetStrike() {
      return strike;
    }

    public virtual elmevio.reportschema.@base.SubSup tryGetSubSup() {
      return subSup;
    }

    public virtual elmevio.reportschema.@base.Underline tryGetUnderline() {
      return underline;
    }

    public virtual elmevio.reportschema.@base.Shade tryGetShade() {
      return shade;
    }

    /// <summary>
    /// Each set method returns a new instance with one field replaced and the other ten copied by
    /// reference. The receiver is left unchanged, and passing null clears that field in the copy.
    /// </summary>
    public virtual elmevio.reportschema.document.RSFontModifier setFontName(string fontNameOrNull) {
      return new RSFontModifier(fontNameOrNull, fontSize, density, color, bgColor, bold, italic, strike, subSup, underline, shade);
    }

    public virtual elmevio.reportschema.document.RSFontModifier setFontSize(elmevio.reportschema.@base.Length fontSizeOrNull) {
      return new RSFontModifier(fontName, fontSizeOrNull, density, color, bgColor, bold, italic, strike, subSup, underline, shade);
    }

    public virtual elmevio.reportschema.document.RSFontModifier setDensity(elmevio.reportschema.@base.Length densityOrNull) {
      return new RSFontModifier(fontName, fontSize, densityOrNull, color, bgColor, bold, italic, strike, subSup, underline, shade);
    }

    public virtual elmevio.reportschema.document.RSFontModifier setColor(elmevio.reportschema.@base.Color colorOrNull) {
      return new RSFontModifier(fontName, fontSize, density, colorOrNull, bgColor, bold, italic, strike, subSup, underline, shade);
    }

    public virtual elmevio.reportschema.document.RSFontModifier setBgColor(elmevio.reportschema.@base.Color bgColorOrNull) {
      return new RSFontModifier(fontName, fontSize, density, color, bgColorOrNull, bold, italic, strike, subSup, underline, shade);
    }

    public virtual elmevio.reportschema.document.RSFontModifier setBold(java.lang.Boolean boldOrNull) {
      return new RSFontModifier(fontName, fontSize, density, color, bgColor, boldOrNull, italic, strike, subSup, underline, shade);
    }

    public virtual elmevio.reportschema.document.RSFontModifier setItalic(java.lang.Boolean italicOrNull) {
      return new RSFontModifier(fontName, fontSize, density, color, bgColor, bold, italicOrNull, strike, subSup, underline, shade);
    }

    public virtual elmevio.reportschema.document.RSFontModifier setStrike(elmevio.reportschema.@base.Strike strikeOrNull) {
      return new RSFontModifier(fontName, fontSize, density, color, bgColor, bold, italic, strikeOrNull, subSup, underline, shade);
    }

    public virtual elmevio.reportschema.document.RSFontModifier setSubSup(elmevio.reportschema.@base.SubSup subSupOrNull) {
      return new RSFontModifier(fontName, fontSize, density, color, bgColor, bold, italic, strike, subSupOrNull, underline, shade);
    }

    public virtual elmevio.reportschema.document.RSFontModifier setUnderline(elmevio.reportschema.@base.Underline underlineOrNull) {
      return new RSFontModifier(fontName, fontSize, density, color, bgColor, bold, italic, strike, subSup, underlineOrNull, shade);
    }

    public virtual elmevio.reportschema.document.RSFontModifier setShade(elmevio.reportschema.@base.Shade shadeOrNull) {
      return new RSFontModifier(fontName, fontSize, density, color, bgColor, bold, italic, strike, subSup, underline, shadeOrNull);
    }

    /// <summary>
    /// Accepts only RSFontModifier instances, then defers to eq for the field-by-field comparison.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is RSFontModifier && eq((RSFontModifier) obj);
    }

    /// <summary>
    /// A null argument gives false, and the same reference gives true at once. Otherwise it
    /// compares the fields in declaration order and stops at the first mismatch.
    /// </summary>
    public virtual bool eq(RSFontModifier obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqFontName(this, obj) && eqFontSize(this, obj) && eqDensity(this, obj) && eqColor(this, obj) && eqBgColor(this, obj) && eqBold(this, obj) && eqItalic(this, obj) && eqStrike(this, obj) && eqSubSup(this, obj) && eqUnderline(this, obj) && eqShade(this, obj);
    }

    /// <summary>
    /// Two null names are equal, and one null against a non-null name is unequal. Two non-null
    /// names are compared as strings through StringImpl.equals.
    /// </summary>
    private static bool eqFontName(elmevio.reportschema.document.RSFontModifier o1, elmevio.reportschema.document.RSFontModifier o2) {
      string fontName1 = o1.tryGetFontName();
      string fontName2 = o2.tryGetFontName();
      if (fontName1 == null) {
        return fontName2 == null;
      }
      return fontName2 != null && com.ms.vjsharp.lang.StringImpl.equals(fontName1, (object) fontName2);
    }

    /// <summary>
    /// Same null rules as the other comparers. Two non-null sizes are compared with Length's own
    /// eq, not by reference.
    /// </summary>
    private static bool eqFontSize(elmevio.reportschema.document.RSFontModifier o1, elmevio.reportschema.document.RSFontModifier o2) {
      elmevio.reportschema.@base.Length fontSize1 = o1.tryGetFontSize();
      elmevio.reportschema.@base.Length fontSize2 = o2.tryGetFontSize();
      if (fontSize1 == null) {
        return fontSize2 == null;
      }
      return fontSize2 != null && fontSize1.eq(fontSize2);
    }

    /// <summary>
    /// Density is also a Length, so it uses the same null handling and Length.eq comparison as font
    /// size.
    /// </summary>
    private static bool eqDensity(elmevio.reportschema.document.RSFontModifier o1, elmevio.reportschema.document.RSFontModifier o2) {
      elmevio.reportschema.@base.Length density1 = o1.tryGetDensity();
      elmevio.reportschema.@base.Length density2 = o2.tryGetDensity();
      if (density1 == null) {
        return density2 == null;
      }
      return density2 != null && density1.eq(density2);
    }

    /// <summary>
    /// Compares with Color.eq once both sides are non-null. Background color below follows the same
    /// pattern.
    /// </summary>
    private static bool eqColor(elmevio.reportschema.document.RSFontModifier o1, elmevio.reportschema.document.RSFontModifier o2) {
      elmevio.reportschema.@base.Color color1 = o1.tryGetColor();
      elmevio.reportschema.@base.Color color2 = o2.tryGetColor();
      if (color1 == null) {
        return color2 == null;
      }
      return color2 != null && color1.eq(color2);
    }

    private static bool eqBgColor(elmevio.reportschema.document.RSFontModifier o1, elmevio.reportschema.document.RSFontModifier o2) {
      elmevio.reportschema.@base.Color bgColor1 = o1.tryGetBgColor();
      elmevio.reportschema.@base.Color bgColor2 = o2.tryGetBgColor();
      if (bgColor1 == null) {
        return bgColor2 == null;
      }
      return bgColor2 != null && bgColor1.eq(bgColor2);
    }

    /// <summary>
    /// Two non-null Booleans are compared with Equals. This matches on the wrapped true/false
    /// value, so separate Boolean objects holding the same value count as equal.
    /// </summary>
    private static bool eqBold(elmevio.reportschema.document.RSFontModifier o1, elmevio.reportschema.document.RSFontModifier o2) {
      java.lang.Boolean bold1 = o1.tryGetBold();
      java.lang.Boolean bold2 = o2.tryGetBold();
      if (bold1 == null) {
        return bold2 == null;
      }
      return bold2 != null && bold1.Equals((object) bold2);
    }

    /// <summary>
    /// Same pattern as eqBold, applied to the italic flag.
    /// </summary>
    private static bool eqItalic(elmevio.reportschema.document.RSFontModifier o1, elmevio.reportschema.document.RSFontModifier o2) {
      java.lang.Boolean italic1 = o1.tryGetItalic();
      java.lang.Boolean italic2 = o2.tryGetItalic();
      if (italic1 == null) {
        return italic2 == null;
      }
      return italic2 != null && italic1.Equals((object) italic2);
    }

    /// <summary>
    /// Strike, SubSup, Underline and Shade each supply their own eq. These comparers only add the
    /// shared null rules around those calls.
    /// </summary>
    private static bool eqStrike(elmevio.reportschema.document.RSFontModifier o1, elmevio.reportschema.document.RSFontModifier o2) {
      elmevio.reportschema.@base.Strike strike1 = o1.tryGetStrike();
      elmevio.reportschema.@base.Strike strike2 = o2.tryGetStrike();
      if (strike1 == null) {
        return strike2 == null;
      }
      return strike2 != null && strike1.eq(strike2);
    }

    private static bool eqSubSup(elmevio.reportschema.document.RSFontModifier o1, elmevio.reportschema.document.RSFontModifier o2) {
      elmevio.reportschema.@base.SubSup subSup1 = o1.tryGetSubSup();
      elmevio.reportschema.@base.SubSup subSup2 = o2.tryGetSubSup();
      if (subSup1 == null) {
        return subSup2 == null;
      }
      return subSup2 != null && subSup1.eq(subSup2);
    }

    private static bool eqUnderline(elmevio.reportschema.document.RSFontModifier o1, elmevio.reportschema.document.RSFontModifier o2) {
      elmevio.reportschema.@base.Underline underline1 = o1.tryGetUnderline();
      elmevio.reportschema.@base.Underline underline2 = o2.tryGetUnderline();
      if (underline1 == null) {
        return underline2 == null;
      }
      return underline2 != null && underline1.eq(underline2);
    }

    private static bool eqShade(elmevio.reportschema.document.RSFontModifier o1, elmevio.reportschema.document.RSFontModifier o2) {
      elmevio.reportschema.@base.Shade shade1 = o1.tryGetShade();
      elmevio.reportschema.@base.Shade shade2 = o2.tryGetShade();
      if (shade1 == null) {
        return shade2 == null;
      }
      return shade2 != null && shade1.eq(shade2);
    }

    /// <summary>
    /// Builds a brace-enclosed list of all eleven fields in declaration order, for example
    /// "{fontName=..., fontSize=..., ...}". Values come from the accessors and are appended as
    /// objects, so each field's own text form is used.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("fontName=");
      buffer.append(tryGetFontName());
      buffer.append(", ");
      buffer.append("fontSize=");
      buffer.append((object) tryGetFontSize());
      buffer.append(", ");
      buffer.append("density=");
      buffer.append((object) tryGetDensity());
      buffer.append(", ");
      buffer.append("color=");
      buffer.append((object) tryGetColor());
      buffer.append(", ");
      buffer.append("bgColor=");
      buffer.append((object) tryGetBgColor());
      buffer.append(", ");
      buffer.append("bold=");
      buffer.append((object) tryGetBold());
      buffer.append(", ");
      buffer.append("italic=");
      buffer.append((object) tryGetItalic());
      buffer.append(", ");
      buffer.append("strike=");
      buffer.append((object) tryGetStrike());
      buffer.append(", ");
      buffer.append("subSup=");
      buffer.append((object) tryGetSubSup());
      buffer.append(", ");
      buffer.append("underline=");
      buffer.append((object) tryGetUnderline());
      buffer.append(", ");
      buffer.append("shade=");
      buffer.append((object) tryGetShade());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computes the hash once and caches it in hash. Each field contributes its own hash plus a
    /// per-field constant, or just that constant when the field is null, and all contributions are
    /// XORed into TYPE_HASH. When every field is null, the result is TYPE_HASH XOR the eleven
    /// constants. Because the terms are combined with XOR, the order of the lines does not change
    /// the result.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= fontName != null ? com.ms.vjsharp.lang.StringImpl.hashCode(fontName) + -1133940534 : -1133940534;
        h ^= fontSize != null ? fontSize.GetHashCode() + -1133783488 : -1133783488;
        h ^= density != null ? density.GetHashCode() + -850954856 : -850954856;
        h ^= color != null ? color.GetHashCode() + -1610449901 : -1610449901;
        h ^= bgColor != null ? bgColor.GetHashCode() + 1686435534 : 1686435534;
        h ^= bold != null ? bold.GetHashCode() + -606169131 : -606169131;
        h ^= italic != null ? italic.GetHashCode() + 1791722368 : 1791722368;
        h ^= strike != null ? strike.GetHashCode() + 2078517506 : 2078517506;
        h ^= subSup != null ? subSup.GetHashCode() + 2078943550 : 2078943550;
        h ^= underline != null ? underline.GetHashCode() + -263242884 : -263242884;
        h ^= shade != null ? shade.GetHashCode() + -1595893027 : -1595893027;
        // A result of 0 would look like "not computed" and trigger recomputation on every call, so
        // it is replaced by TYPE_HASH. The cache then holds.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Tells the schema runtime this value is a struct, which leads it to call schemaStructTrav for
    /// field access.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    /// <summary>
    /// Each call returns a fresh FieldTraverser bound to this instance. The traverser holds no
    /// state besides that reference.
    /// </summary>
    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSFontModifier.FieldTraverser(this);
    }

    /// <summary>
    /// Returns a new, empty builder. A Constr is not reset after use, so each build needs its own
    /// call.
    /// </summary>
    public static RSFontModifier.Constr constructor() {
      return new RSFontModifier.Constr();
    }

    /// <summary>
    /// Collects field values one index at a time, in schema order. For each field it keeps either a
    /// nested constructor (while that field is being filled) or the finished value. FieldConstr
    /// drives the sequence, and dispose() turns the collected values into an RSFontModifier.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Index of the next field to be started, 0 to 10. It reaches 11 once all fields have been
      /// visited.
      /// </summary>
      private int next;

      /// <summary>
      /// Set by FieldConstr.done. dispose() checks it before building.
      /// </summary>
      private bool isDone;

      /// <summary>
      /// Each ...ConstrOrNull field is non-null only from when its field is started until
      /// disposePrevious collects its value. Simple fields (string, booleans) use SimpleConstr;
      /// structured fields use their type's own Constr.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr fontNameConstrOrNull;

      private elmevio.reportschema.@base.Length.Constr fontSizeConstrOrNull;

      private elmevio.reportschema.@base.Length.Constr densityConstrOrNull;

      private elmevio.reportschema.@base.Color.Constr colorConstrOrNull;

      private elmevio.reportschema.@base.Color.Constr bgColorConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr boldConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr italicConstrOrNull;

      private elmevio.reportschema.@base.Strike.Constr strikeConstrOrNull;

      private elmevio.reportschema.@base.SubSup.Constr subSupConstrOrNull;

      private elmevio.reportschema.@base.Underline.Constr underlineConstrOrNull;

      private elmevio.reportschema.@base.Shade.Constr shadeConstrOrNull;

      /// <summary>
      /// Each ...Val field receives the finished value of its field. It stays null when the field
      /// is skipped, and null is how the built instance marks the field unset.
      /// </summary>
      private string fontNameVal;

      private elmevio.reportschema.@base.Length fontSizeVal;

      private elmevio.reportschema.@base.Length densityVal;

      private elmevio.reportschema.@base.Color colorVal;

      private elmevio.reportschema.@base.Color bgColorVal;

      private java.lang.Boolean boldVal;

      private java.lang.Boolean italicVal;

      private elmevio.reportschema.@base.Strike strikeVal;

      private elmevio.reportschema.@base.SubSup subSupVal;

      private elmevio.reportschema.@base.Underline underlineVal;

      private elmevio.reportschema.@base.Shade shadeVal;

      /// <summary>
      /// Starts at field 0 with nothing collected and the build not finished.
      /// </summary>
      public Constr() {
        next = 0;
        isDone = false;
        fontNameConstrOrNull = null;
        fontSizeConstrOrNull = null;
        densityConstrOrNull = null;
        colorConstrOrNull = null;
        bgColorConstrOrNull = null;
        boldConstrOrNull = null;
        italicConstrOrNull = null;
        strikeConstrOrNull = null;
        subSupConstrOrNull = null;
        underlineConstrOrNull = null;
        shadeConstrOrNull = null;
      }

      /// <summary>
      /// Each call wraps this builder in a new FieldConstr. All wrappers share the same next
      /// counter and slots, because they read and write through owner.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSFontModifier.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Passes isDone to SchemaException.ensure before building. Until done() has run, the value
      /// of the last started field may still sit in its nested constructor rather than in its
      /// ...Val slot. The stored values are not cleared, so a second call builds another instance
      /// from the same values.
      /// </summary>
      public virtual RSFontModifier dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSFontModifier.create(fontNameVal, fontSizeVal, densityVal, colorVal, bgColorVal, boldVal, italicVal, strikeVal, subSupVal, underlineVal, shadeVal);
      }

      /// <summary>
      /// The untyped face of Constr that the schema runtime drives. Each field is opened with
      /// nextFieldConstr or skipped with skipNextOptField, and done() finishes the sequence.
      /// </summary>
      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.reportschema.document.RSFontModifier.Constr owner;

        /// <summary>
        /// Finishes the field opened last, at index owner.next - 1. If its nested constructor is
        /// still set, it disposes that constructor, stores the result in the matching ...Val slot,
        /// and clears the reference, so a second call does nothing. Index -1 means no field has
        /// started yet. A skipped field never had a constructor, so it is passed over. For example,
        /// after field 3 (color) was opened, next is 4, so this call moves the Color out of
        /// colorConstrOrNull into colorVal.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              if (owner.fontNameConstrOrNull != null) {
                owner.fontNameVal = owner.fontNameConstrOrNull.dispose().asString();
                owner.fontNameConstrOrNull = null;
              }
              break;
            case 1 :
              if (owner.fontSizeConstrOrNull != null) {
                owner.fontSizeVal = owner.fontSizeConstrOrNull.dispose();
                owner.fontSizeConstrOrNull = null;
              }
              break;
            case 2 :
              if (owner.densityConstrOrNull != null) {
                owner.densityVal = owner.densityConstrOrNull.dispose();
                owner.densityConstrOrNull = null;
              }
              break;
            case 3 :
              if (owner.colorConstrOrNull != null) {
                owner.colorVal = owner.colorConstrOrNull.dispose();
                owner.colorConstrOrNull = null;
              }
              break;
            case 4 :
              if (owner.bgColorConstrOrNull != null) {
                owner.bgColorVal = owner.bgColorConstrOrNull.dispose();
                owner.bgColorConstrOrNull = null;
              }
              break;
            case 5 :
              if (owner.boldConstrOrNull != null) {
                // The simple constructor yields an untyped value. It is read as bool and boxed, so
                // a present flag is stored as a non-null Boolean. The italic case below does the
                // same.
                owner.boldVal = new java.lang.Boolean(owner.boldConstrOrNull.dispose().asBool());
                owner.boldConstrOrNull = null;
              }
              break;
            case 6 :
              if (owner.italicConstrOrNull != null) {
                owner.italicVal = new java.lang.Boolean(owner.italicConstrOrNull.dispose().asBool());
                owner.italicConstrOrNull = null;
              }
              break;
            case 7 :
              if (owner.strikeConstrOrNull != null) {
                owner.strikeVal = owner.strikeConstrOrNull.dispose();
                owner.strikeConstrOrNull = null;
              }
              break;
            case 8 :
              if (owner.subSupConstrOrNull != null) {
                owner.subSupVal = owner.subSupConstrOrNull.dispose();
                owner.subSupConstrOrNull = null;
              }
              break;
            case 9 :
              if (owner.underlineConstrOrNull != null) {
                owner.underlineVal = owner.underlineConstrOrNull.dispose();
                owner.underlineConstrOrNull = null;
              }
              break;
            case 10 :
              if (owner.shadeConstrOrNull != null) {
                owner.shadeVal = owner.shadeConstrOrNull.dispose();
                owner.shadeConstrOrNull = null;
              }
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Collects the previous field first, so its value is stored before the counter moves. It
        /// then advances next and creates an empty nested constructor for the new field. The caller
        /// fills the returned constructor; its value is collected on the next call to
        /// nextFieldConstr, skipNextOptField or done.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.fontNameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.fontNameConstrOrNull;
              break;
            case 1 :
              owner.fontSizeConstrOrNull = elmevio.reportschema.@base.Length.constructor();
              // Structured fields hand back their builder's untyped view, while simple fields
              // return the SimpleConstr itself, which is used directly as an UntypedConstr.
              result = owner.fontSizeConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.densityConstrOrNull = elmevio.reportschema.@base.Length.constructor();
              result = owner.densityConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.colorConstrOrNull = elmevio.reportschema.@base.Color.constructor();
              result = owner.colorConstrOrNull.asUntyped();
              break;
            case 4 :
              owner.bgColorConstrOrNull = elmevio.reportschema.@base.Color.constructor();
              result = owner.bgColorConstrOrNull.asUntyped();
              break;
            case 5 :
              owner.boldConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.boldConstrOrNull;
              break;
            case 6 :
              owner.italicConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.italicConstrOrNull;
              break;
            case 7 :
              owner.strikeConstrOrNull = elmevio.reportschema.@base.Strike.constructor();
              result = owner.strikeConstrOrNull.asUntyped();
              break;
            case 8 :
              owner.subSupConstrOrNull = elmevio.reportschema.@base.SubSup.constructor();
              result = owner.subSupConstrOrNull.asUntyped();
              break;
            case 9 :
              owner.underlineConstrOrNull = elmevio.reportschema.@base.Underline.constructor();
              result = owner.underlineConstrOrNull.asUntyped();
              break;
            case 10 :
              owner.shadeConstrOrNull = elmevio.reportschema.@base.Shade.constructor();
              result = owner.shadeConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Collects the previous field, advances next, and stores null for the skipped field so the
        /// built instance reports it as unset. Every index 0 to 10 has a case here, so each of the
        /// eleven fields can be skipped.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          switch (field) {
            case 0 :
              owner.fontNameVal = null;
              break;
            case 1 :
              owner.fontSizeVal = null;
              break;
            case 2 :
              owner.densityVal = null;
              break;
            case 3 :
              owner.colorVal = null;
              break;
            case 4 :
              owner.bgColorVal = null;
              break;
            case 5 :
              owner.boldVal = null;
              break;
            case 6 :
              owner.italicVal = null;
              break;
            case 7 :
              owner.strikeVal = null;
              break;
            case 8 :
              owner.subSupVal = null;
              break;
            case 9 :
              owner.underlineVal = null;
              break;
            case 10 :
              owner.shadeVal = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Always throws. A default value cannot be requested for any field, which matches
        /// FieldTraverser.isDefault returning false for every index.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires that done() has not already run and that all eleven fields were visited (next
        /// == 11). Only then does it collect the last field, shade, whose value would otherwise
        /// remain in its nested constructor. Only after that does it mark the builder done, so
        /// dispose() sees all eleven values.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 11);
          disposePrevious();
          owner.isDone = true;
        }

        /// <summary>
        /// Keeps a reference to the builder instead of a copy, so progress made through this
        /// wrapper is visible to the builder and to any other wrapper around it.
        /// </summary>
        public FieldConstr(RSFontModifier.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read-only view of one instance for the schema runtime. It uses the same field indices 0 to
    /// 10 that FieldConstr uses when building.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.reportschema.document.RSFontModifier obj;

      /// <summary>
      /// Returns null for an unset field. Length, Color, Strike, SubSup, Underline and Shade values
      /// are returned as they are, since they are assigned as SchemaTraverser. The string and
      /// Boolean fields are wrapped in small traversers that report a simple value. An index
      /// outside 0 to 10 throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            if (obj.tryGetFontName() == null) {
              result = null;
            } else {
              result = new RSFontModifier.FieldTraverser.FontNameTraverser(this);
            }
            break;
          case 1 :
            result = obj.tryGetFontSize();
            break;
          case 2 :
            result = obj.tryGetDensity();
            break;
          case 3 :
            result = obj.tryGetColor();
            break;
          case 4 :
            result = obj.tryGetBgColor();
            break;
          case 5 :
            if (obj.tryGetBold() == null) {
              result = null;
            } else {
              result = new RSFontModifier.FieldTraverser.BoldTraverser(this);
            }
            break;
          case 6 :
            if (obj.tryGetItalic() == null) {
              result = null;
            } else {
              result = new RSFontModifier.FieldTraverser.ItalicTraverser(this);
            }
            break;
          case 7 :
            result = obj.tryGetStrike();
            break;
          case 8 :
            result = obj.tryGetSubSup();
            break;
          case 9 :
            result = obj.tryGetUnderline();
            break;
          case 10 :
            result = obj.tryGetShade();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field has a default value, so no index is ever reported as default.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSFontModifier obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Created only for a non-null font name. Each call reads the name through owner.obj and
      /// reports it as a simple string value.
      /// </summary>
      public class FontNameTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.reportschema.document.RSFontModifier.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.tryGetFontName());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public FontNameTraverser(RSFontModifier.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// tryGetField creates it only when bold is non-null, so booleanValue here always has a value
      /// to unbox. It reports bold as a simple bool.
      /// </summary>
      public class BoldTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.reportschema.document.RSFontModifier.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.tryGetBold().booleanValue());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public BoldTraverser(RSFontModifier.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Same as BoldTraverser for the italic flag: created only when italic is non-null, and
      /// reported as a simple bool.
      /// </summary>
      public class ItalicTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.reportschema.document.RSFontModifier.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.tryGetItalic().booleanValue());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ItalicTraverser(RSFontModifier.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
