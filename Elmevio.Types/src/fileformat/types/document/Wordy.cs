/*
 * Holds an immutable record of three required VarRef fields (value, majorText, minorText) plus an
 * optional format string and an optional WordyLang, and connects it to the schema runtime. Reading
 * goes through FieldTraverser, which returns nested objects directly, wraps the format string in
 * FormatTextTraverser, and returns null for absent optional fields. Building goes through Constr
 * and its FieldConstr, which walk the five fields by index: each field is opened with
 * nextFieldConstr or, only at indexes 3 and 4, skipped with skipNextOptField. done then requires
 * all five fields handled, and Constr.dispose produces the instance through create, with fields 0
 * to 2 built by nested VarRef constructors driven the same way.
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
  /// Immutable: every set method returns a fresh Wordy with one field replaced, and the private
  /// constructor resets the hash cache to 0. The three VarRef fields are checked non-null, while
  /// formatText and textLang may be null, meaning absent.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Wordy : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "Wordy";

    static Wordy() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Seed for GetHashCode, also used in place of a mixed hash that comes out as 0.
    /// </summary>
    private const int TYPE_HASH = 83765903;

    private int hash;

    private readonly elmevio.fileformat.types.document.VarRef value;

    private readonly elmevio.fileformat.types.document.VarRef majorText;

    private readonly elmevio.fileformat.types.document.VarRef minorText;

    private readonly string formatText;

    private readonly elmevio.fileformat.types.document.WordyLang textLang;

    /// <summary>
    /// Performs no checks itself; create and the setters make them.
    /// </summary>
    private Wordy(elmevio.fileformat.types.document.VarRef value, elmevio.fileformat.types.document.VarRef majorText, elmevio.fileformat.types.document.VarRef minorText, string formatText, elmevio.fileformat.types.document.WordyLang textLang) {
      hash = 0;
      this.value = value;
      this.majorText = majorText;
      this.minorText = minorText;
      this.formatText = formatText;
      this.textLang = textLang;
    }

    /// <summary>
    /// Only the three VarRef arguments are checked with ensure; the two OrNull parameters may be
    /// null.
    /// </summary>
    public static elmevio.fileformat.types.document.Wordy create(elmevio.fileformat.types.document.VarRef value, elmevio.fileformat.types.document.VarRef majorText, elmevio.fileformat.types.document.VarRef minorText, string formatTextOrNull, elmevio.fileformat.types.document.WordyLang textLangOrNull) {
      schema.runtime.err.SchemaException.ensure(value != null);
      schema.runtime.err.SchemaException.ensure(majorText != null);
      schema.runtime.err.SchemaException.ensure(minorText != null);
      return new Wordy(value, majorText, minorText, formatTextOrNull, textLangOrNull);
    }

    public virtual elmevio.fileformat.types.document.VarRef getValue() {
      return value;
    }

    public virtual elmevio.fileformat.types.document.VarRef getMajorText() {
      return majorText;
    }

    public virtual elmevio.fileformat.types.document.VarRef getMinorText() {
      return minorText;
    }

    /// <summary>
    /// Returns null when the optional format text is absent; tryGetTextLang behaves the same way
    /// for the language.
    /// </summary>
    public virtual string tryGetFormatText() {
      return formatText;
    }

    public virtual elmevio.fileformat.types.document.WordyLang tryGetTextLang() {
      return textLang;
    }

    public virtual elmevio.fileformat.types.document.Wordy setValue(elmevio.fileformat.types.document.VarRef value) {
      schema.runtime.err.SchemaException.ensure(value != null);
      return new Wordy(value, majorText, minorText, formatText, textLang);
    }

    public virtual elmevio.fileformat.types.document.Wordy setMajorText(elmevio.fileformat.types.document.VarRef majorText) {
      schema.runtime.err.SchemaException.ensure(majorText != null);
      return new Wordy(value, majorText, minorText, formatText, textLang);
    }

    public virtual elmevio.fileformat.types.document.Wordy setMinorText(elmevio.fileformat.types.document.VarRef minorText) {
      schema.runtime.err.SchemaException.ensure(minorText != null);
      return new Wordy(value, majorText, minorText, formatText, textLang);
    }

    /// <summary>
    /// Passing null makes the format text absent, and no check is made here.
    /// </summary>
    public virtual elmevio.fileformat.types.document.Wordy setFormatText(string formatTextOrNull) {
      return new Wordy(value, majorText, minorText, formatTextOrNull, textLang);
    }

    public virtual elmevio.fileformat.types.document.Wordy setTextLang(elmevio.fileformat.types.document.WordyLang textLangOrNull) {
      return new Wordy(value, majorText, minorText, formatText, textLangOrNull);
    }

    public override bool Equals(object obj) {
      return obj is Wordy && eq((Wordy) obj);
    }

    /// <summary>
    /// Identity short-circuits. Otherwise fields are compared in declaration order, and the first
    /// mismatch ends the chain, so later comparisons, including nested VarRef.eq calls, are
    /// skipped.
    /// </summary>
    public virtual bool eq(Wordy obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqValue(this, obj) && eqMajorText(this, obj) && eqMinorText(this, obj) && eqFormatText(this, obj) && eqTextLang(this, obj);
    }

    private static bool eqValue(elmevio.fileformat.types.document.Wordy o1, elmevio.fileformat.types.document.Wordy o2) {
      elmevio.fileformat.types.document.VarRef value1 = o1.getValue();
      elmevio.fileformat.types.document.VarRef value2 = o2.getValue();
      if (value1 == null) {
        return value2 == null;
      }
      return value2 != null && value1.eq(value2);
    }

    private static bool eqMajorText(elmevio.fileformat.types.document.Wordy o1, elmevio.fileformat.types.document.Wordy o2) {
      elmevio.fileformat.types.document.VarRef majorText1 = o1.getMajorText();
      elmevio.fileformat.types.document.VarRef majorText2 = o2.getMajorText();
      if (majorText1 == null) {
        return majorText2 == null;
      }
      return majorText2 != null && majorText1.eq(majorText2);
    }

    private static bool eqMinorText(elmevio.fileformat.types.document.Wordy o1, elmevio.fileformat.types.document.Wordy o2) {
      elmevio.fileformat.types.document.VarRef minorText1 = o1.getMinorText();
      elmevio.fileformat.types.document.VarRef minorText2 = o2.getMinorText();
      if (minorText1 == null) {
        return minorText2 == null;
      }
      return minorText2 != null && minorText1.eq(minorText2);
    }

    /// <summary>
    /// An absent string matches only another absent one, and two present strings are compared by
    /// content.
    /// </summary>
    private static bool eqFormatText(elmevio.fileformat.types.document.Wordy o1, elmevio.fileformat.types.document.Wordy o2) {
      string formatText1 = o1.tryGetFormatText();
      string formatText2 = o2.tryGetFormatText();
      if (formatText1 == null) {
        return formatText2 == null;
      }
      return formatText2 != null && com.ms.vjsharp.lang.StringImpl.equals(formatText1, (object) formatText2);
    }

    /// <summary>
    /// Compares through WordyLang.eq, that is, by language variant.
    /// </summary>
    private static bool eqTextLang(elmevio.fileformat.types.document.Wordy o1, elmevio.fileformat.types.document.Wordy o2) {
      elmevio.fileformat.types.document.WordyLang textLang1 = o1.tryGetTextLang();
      elmevio.fileformat.types.document.WordyLang textLang2 = o2.tryGetTextLang();
      if (textLang1 == null) {
        return textLang2 == null;
      }
      return textLang2 != null && textLang1.eq(textLang2);
    }

    /// <summary>
    /// Writes the five fields in declaration order inside braces. The three VarRef fields show in
    /// their own {ident=..., query=...} form.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("value=");
      buffer.append((object) getValue());
      buffer.append(", ");
      buffer.append("majorText=");
      buffer.append((object) getMajorText());
      buffer.append(", ");
      buffer.append("minorText=");
      buffer.append((object) getMinorText());
      buffer.append(", ");
      buffer.append("formatText=");
      buffer.append(tryGetFormatText());
      buffer.append(", ");
      buffer.append("textLang=");
      buffer.append((object) tryGetTextLang());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Lazy and cached in the same way as VarRef. Each required field adds its hash plus a
    /// per-field constant. An absent optional field still contributes its bare constant, while a
    /// present one adds its hash to that constant. A result of 0 is stored as TYPE_HASH so the
    /// cache does not look empty.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= value.GetHashCode() + -1593319903;
        h ^= majorText.GetHashCode() + 1445420854;
        h ^= minorText.GetHashCode() + 1758049074;
        h ^= formatText != null ? com.ms.vjsharp.lang.StringImpl.hashCode(formatText) + -1770651884 : -1770651884;
        h ^= textLang != null ? textLang.GetHashCode() + 1791697419 : 1791697419;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new Wordy.FieldTraverser(this);
    }

    public static Wordy.Constr constructor() {
      return new Wordy.Constr();
    }

    /// <summary>
    /// next runs from 0 to 5. At most one ...ConstrOrNull field is non-null at a time, holding the
    /// sub-constructor of the open field. The ...Val fields hold finished values, and the two
    /// optional ones stay null when skipped.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.document.VarRef.Constr valueConstrOrNull;

      private elmevio.fileformat.types.document.VarRef.Constr majorTextConstrOrNull;

      private elmevio.fileformat.types.document.VarRef.Constr minorTextConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr formatTextConstrOrNull;

      private elmevio.fileformat.types.document.WordyLang.Constr textLangConstrOrNull;

      private elmevio.fileformat.types.document.VarRef valueVal;

      private elmevio.fileformat.types.document.VarRef majorTextVal;

      private elmevio.fileformat.types.document.VarRef minorTextVal;

      private string formatTextVal;

      private elmevio.fileformat.types.document.WordyLang textLangVal;

      public Constr() {
        next = 0;
        isDone = false;
        valueConstrOrNull = null;
        majorTextConstrOrNull = null;
        minorTextConstrOrNull = null;
        formatTextConstrOrNull = null;
        textLangConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new Wordy.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after done. The collected values pass through create, so the required ones are
      /// checked again there.
      /// </summary>
      public virtual Wordy dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return Wordy.create(valueVal, majorTextVal, minorTextVal, formatTextVal, textLangVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.Wordy.Constr owner;

        /// <summary>
        /// Finishes field next - 1. Required fields 0 to 2 must have an open sub-constructor,
        /// checked with errN. Optional fields 3 and 4 may have been skipped; then their
        /// sub-constructor is null, skipNextOptField has already set the Val to null, and nothing
        /// is done here.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.valueConstrOrNull);
              owner.valueVal = owner.valueConstrOrNull.dispose();
              owner.valueConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.majorTextConstrOrNull);
              owner.majorTextVal = owner.majorTextConstrOrNull.dispose();
              owner.majorTextConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.minorTextConstrOrNull);
              owner.minorTextVal = owner.minorTextConstrOrNull.dispose();
              owner.minorTextConstrOrNull = null;
              break;
            case 3 :
              if (owner.formatTextConstrOrNull != null) {
                // The format text is built by a SimpleConstr and read back as a string.
                owner.formatTextVal = owner.formatTextConstrOrNull.dispose().asString();
                owner.formatTextConstrOrNull = null;
              }
              break;
            case 4 :
              if (owner.textLangConstrOrNull != null) {
                owner.textLangVal = owner.textLangConstrOrNull.dispose();
                owner.textLangConstrOrNull = null;
              }
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the previous field, then opens the one at next and advances next. Fields 0 to 2
        /// get a nested VarRef.Constr in untyped form, field 3 gets a SimpleConstr and field 4 a
        /// WordyLang.Constr. A sixth call throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.valueConstrOrNull = elmevio.fileformat.types.document.VarRef.constructor();
              result = owner.valueConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.majorTextConstrOrNull = elmevio.fileformat.types.document.VarRef.constructor();
              result = owner.majorTextConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.minorTextConstrOrNull = elmevio.fileformat.types.document.VarRef.constructor();
              result = owner.minorTextConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.formatTextConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.formatTextConstrOrNull;
              break;
            case 4 :
              owner.textLangConstrOrNull = elmevio.fileformat.types.document.WordyLang.constructor();
              result = owner.textLangConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Marks the field at next as absent. Only indexes 3 and 4 are optional, so skipping a
        /// required field throws after next has been advanced. For example, after minorText was
        /// opened, next is 3: this call finalizes minorTextVal, sets next to 4 and sets
        /// formatTextVal to null. A later nextFieldConstr then finds formatTextConstrOrNull null
        /// and passes over it.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          switch (field) {
            case 3 :
              owner.formatTextVal = null;
              break;
            case 4 :
              owner.textLangVal = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// No field has a default, so this always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires all five fields handled (next == 5), then closes field 4, which either disposes
        /// the textLang constructor or does nothing if that field was skipped. A second done fails
        /// the isDone check.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 5);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(Wordy.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Field indexes follow the same order as Constr. Nested VarRef and WordyLang values are
    /// traversers themselves and are returned as they are; a null result means the optional field
    /// is absent.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.Wordy obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getValue();
            break;
          case 1 :
            result = obj.getMajorText();
            break;
          case 2 :
            result = obj.getMinorText();
            break;
          case 3 :
            // A string cannot traverse itself, so a present value is wrapped and an absent one
            // yields null.
            if (obj.tryGetFormatText() == null) {
              result = null;
            } else {
              result = new Wordy.FieldTraverser.FormatTextTraverser(this);
            }
            break;
          case 4 :
            result = obj.tryGetTextLang();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field is ever reported as holding a default value.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(Wordy obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Reads the format text through the owner's object on each schemaSimpleTrav call.
      /// </summary>
      public class FormatTextTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.Wordy.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.tryGetFormatText());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public FormatTextTraverser(Wordy.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
