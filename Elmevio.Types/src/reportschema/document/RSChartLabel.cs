/*
 * Holds an immutable chart label made of a text string and an RSFont, readable and buildable
 * through the schema runtime. create and the setters require both parts to be non-null, and an
 * empty string is accepted as text. Equality and hashing handle the text with the J# StringImpl
 * helpers and defer to RSFont for the font. FieldTraverser wraps the text in a nested
 * TextTraverser but returns the font directly, because RSFont is itself a traverser. Constr fills
 * text through a SimpleConstr and font through RSFont's own builder, in that order, before done
 * and dispose produce the instance.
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
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSChartLabel : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Set by the static constructor to the clipboard meta-schema object rather than to a schema
    /// built for this type.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSChartLabel";

    static RSChartLabel() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    /// <summary>
    /// Seed of the hash mix, and also the fallback value stored when the mix comes out as zero.
    /// </summary>
    private const int TYPE_HASH = -1657161001;

    /// <summary>
    /// Cached hash code, where 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly string text;

    private readonly elmevio.reportschema.document.RSFont font;

    /// <summary>
    /// Stores the parts without checks, so callers reach it only through create or through setters
    /// that check their own argument.
    /// </summary>
    private RSChartLabel(string text, elmevio.reportschema.document.RSFont font) {
      hash = 0;
      this.text = text;
      this.font = font;
    }

    /// <summary>
    /// Both parts must be non-null, which GetHashCode relies on when it hashes text and font
    /// without tests.
    /// </summary>
    public static elmevio.reportschema.document.RSChartLabel create(string text, elmevio.reportschema.document.RSFont font) {
      schema.runtime.err.SchemaException.ensure(text != null);
      schema.runtime.err.SchemaException.ensure(font != null);
      return new RSChartLabel(text, font);
    }

    public virtual string getText() {
      return text;
    }

    public virtual elmevio.reportschema.document.RSFont getFont() {
      return font;
    }

    /// <summary>
    /// Returns a copy with the new text and the current font, leaving this instance unchanged.
    /// </summary>
    public virtual elmevio.reportschema.document.RSChartLabel setText(string text) {
      schema.runtime.err.SchemaException.ensure(text != null);
      return new RSChartLabel(text, font);
    }

    /// <summary>
    /// Returns a copy with the new font and the current text, leaving this instance unchanged.
    /// </summary>
    public virtual elmevio.reportschema.document.RSChartLabel setFont(elmevio.reportschema.document.RSFont font) {
      schema.runtime.err.SchemaException.ensure(font != null);
      return new RSChartLabel(text, font);
    }

    public override bool Equals(object obj) {
      return obj is RSChartLabel && eq((RSChartLabel) obj);
    }

    /// <summary>
    /// Returns false for null and true for the same reference. Otherwise it compares the text
    /// first, so differing text skips the font comparison.
    /// </summary>
    public virtual bool eq(RSChartLabel obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqText(this, obj) && eqFont(this, obj);
    }

    /// <summary>
    /// Two null texts count as equal and one null as unequal; otherwise the strings are compared by
    /// content through StringImpl.equals.
    /// </summary>
    private static bool eqText(elmevio.reportschema.document.RSChartLabel o1, elmevio.reportschema.document.RSChartLabel o2) {
      string text1 = o1.getText();
      string text2 = o2.getText();
      if (text1 == null) {
        return text2 == null;
      }
      return text2 != null && com.ms.vjsharp.lang.StringImpl.equals(text1, (object) text2);
    }

    private static bool eqFont(elmevio.reportschema.document.RSChartLabel o1, elmevio.reportschema.document.RSChartLabel o2) {
      elmevio.reportschema.document.RSFont font1 = o1.getFont();
      elmevio.reportschema.document.RSFont font2 = o2.getFont();
      if (font1 == null) {
        return font2 == null;
      }
      return font2 != null && font1.eq(font2);
    }

    /// <summary>
    /// Produces text of the form {text=Sales, font=&lt;font&gt;}, with the text inserted as is,
    /// without quotes or escaping.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("text=");
      buffer.append(getText());
      buffer.append(", ");
      buffer.append("font=");
      buffer.append((object) getFont());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed on first call and cached. It XORs TYPE_HASH with the StringImpl hash of the text
    /// and with the font hash, each offset by its own constant.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(text) + -605642115;
        h ^= font.GetHashCode() + -606049889;
        // A zero result is replaced by TYPE_HASH so the cache sentinel 0 is never stored.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Tells traversing code to read this value as a struct with indexed fields through
    /// schemaStructTrav.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSChartLabel.FieldTraverser(this);
    }

    public static RSChartLabel.Constr constructor() {
      return new RSChartLabel.Constr();
    }

    /// <summary>
    /// Mutable builder that takes text, then font. Its FieldConstr views share this state.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Number of fields opened so far; field next-1 is the one still waiting to be finished.
      /// </summary>
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr textConstrOrNull;

      private elmevio.reportschema.document.RSFont.Constr fontConstrOrNull;

      private string textVal;

      private elmevio.reportschema.document.RSFont fontVal;

      public Constr() {
        next = 0;
        isDone = false;
        textConstrOrNull = null;
        fontConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSChartLabel.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after done. create then rejects a text or font that came back null.
      /// </summary>
      public virtual RSChartLabel dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSChartLabel.create(textVal, fontVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.reportschema.document.RSChartLabel.Constr owner;

        /// <summary>
        /// Finishes the field opened last. For text it reads the simple value as a string, and for
        /// font it takes the result of RSFont.Constr.dispose, so the nested font builder must
        /// itself be complete by then.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.textConstrOrNull);
              owner.textVal = owner.textConstrOrNull.dispose().asString();
              owner.textConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.fontConstrOrNull);
              owner.fontVal = owner.fontConstrOrNull.dispose();
              owner.fontConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the previous field and opens the next. Text gets a SimpleConstr returned as is,
        /// and font gets an RSFont builder exposed through asUntyped. A third call throws after
        /// next has already moved to 3.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.textConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.textConstrOrNull;
              break;
            case 1 :
              owner.fontConstrOrNull = elmevio.reportschema.document.RSFont.constructor();
              result = owner.fontConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// No field can be skipped: the previous field is closed and next raised, then the call
        /// always throws.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires a first call to done with both fields opened. It then finishes the font field,
        /// which disposes the nested font builder, and marks the builder done.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSChartLabel.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.reportschema.document.RSChartLabel obj;

      /// <summary>
      /// Text is wrapped because a string has no traverser of its own, while the font is returned
      /// directly; indexes other than 0 and 1 throw.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new RSChartLabel.FieldTraverser.TextTraverser(this);
            break;
          case 1 :
            result = obj.getFont();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Reports false for every index, including indexes that tryGetField rejects.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSChartLabel obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Exposes the label text as a string simple value, read from the owner's instance each time
      /// it is asked.
      /// </summary>
      public class TextTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.reportschema.document.RSChartLabel.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getText());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public TextTraverser(RSChartLabel.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
