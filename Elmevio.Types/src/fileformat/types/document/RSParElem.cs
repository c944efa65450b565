/*
 * Pairs a font with a paragraph element kind as an immutable value, using the same scheme of
 * create and setters, equality, cached hashing, builder and traverser as RSParBorder, but with two
 * fields. create and both setters reject null, and the setters return new instances. Constr is
 * driven through FieldConstr: call nextFieldConstr twice (font at index 0, kind at index 1) and
 * fill each returned sub-constructor, then call done and then dispose. FieldTraverser reads the
 * same two fields by those indices.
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
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSParElem : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSParElem";

    static RSParElem() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 1607281231;

    /// <summary>
    /// Cached hash, where 0 means not yet computed; GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.document.RSFont font;

    private readonly elmevio.fileformat.types.document.RSParElemKind kind;

    private RSParElem(elmevio.fileformat.types.document.RSFont font, elmevio.fileformat.types.document.RSParElemKind kind) {
      hash = 0;
      this.font = font;
      this.kind = kind;
    }

    /// <summary>
    /// Fails through ensure if either part is null, which lets GetHashCode use both without checks.
    /// </summary>
    public static elmevio.fileformat.types.document.RSParElem create(elmevio.fileformat.types.document.RSFont font, elmevio.fileformat.types.document.RSParElemKind kind) {
      schema.runtime.err.SchemaException.ensure(font != null);
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new RSParElem(font, kind);
    }

    public virtual elmevio.fileformat.types.document.RSFont getFont() {
      return font;
    }

    public virtual elmevio.fileformat.types.document.RSParElemKind getKind() {
      return kind;
    }

    /// <summary>
    /// Returns a copy with the font replaced; kind is carried over and this instance is not
    /// changed.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSParElem setFont(elmevio.fileformat.types.document.RSFont font) {
      schema.runtime.err.SchemaException.ensure(font != null);
      return new RSParElem(font, kind);
    }

    /// <summary>
    /// Returns a copy with the kind replaced; font is carried over.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSParElem setKind(elmevio.fileformat.types.document.RSParElemKind kind) {
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new RSParElem(font, kind);
    }

    public override bool Equals(object obj) {
      return obj is RSParElem && eq((RSParElem) obj);
    }

    /// <summary>
    /// Equal when it is the same reference, or when both font and kind match by their own eq; kind
    /// is compared only if the fonts match.
    /// </summary>
    public virtual bool eq(RSParElem obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqFont(this, obj) && eqKind(this, obj);
    }

    /// <summary>
    /// Two null fonts count as equal and one null as unequal; eqKind applies the same rule to kind.
    /// </summary>
    private static bool eqFont(elmevio.fileformat.types.document.RSParElem o1, elmevio.fileformat.types.document.RSParElem o2) {
      elmevio.fileformat.types.document.RSFont font1 = o1.getFont();
      elmevio.fileformat.types.document.RSFont font2 = o2.getFont();
      if (font1 == null) {
        return font2 == null;
      }
      return font2 != null && font1.eq(font2);
    }

    private static bool eqKind(elmevio.fileformat.types.document.RSParElem o1, elmevio.fileformat.types.document.RSParElem o2) {
      elmevio.fileformat.types.document.RSParElemKind kind1 = o1.getKind();
      elmevio.fileformat.types.document.RSParElemKind kind2 = o2.getKind();
      if (kind1 == null) {
        return kind2 == null;
      }
      return kind2 != null && kind1.eq(kind2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("font=");
      buffer.append((object) getFont());
      buffer.append(", ");
      buffer.append("kind=");
      buffer.append((object) getKind());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed once: TYPE_HASH XORed with each part's hash plus its own constant. A result of 0 is
    /// replaced by TYPE_HASH so that 0 in the cache still means not yet computed.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= font.GetHashCode() + -606049889;
        h ^= kind.GetHashCode() + -605906716;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSParElem.FieldTraverser(this);
    }

    public static RSParElem.Constr constructor() {
      return new RSParElem.Constr();
    }

    /// <summary>
    /// Builder that keeps its progress in next (0 to 2) and the finished parts in fontVal and
    /// kindVal. Each part's sub-constructor stays open until the next nextFieldConstr or done
    /// closes it.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.document.RSFont.Constr fontConstrOrNull;

      private elmevio.fileformat.types.document.RSParElemKind.Constr kindConstrOrNull;

      private elmevio.fileformat.types.document.RSFont fontVal;

      private elmevio.fileformat.types.document.RSParElemKind kindVal;

      public Constr() {
        next = 0;
        isDone = false;
        fontConstrOrNull = null;
        kindConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSParElem.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Works only after done; each call builds a fresh instance from the stored parts.
      /// </summary>
      public virtual RSParElem dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSParElem.create(fontVal, kindVal);
      }

      /// <summary>
      /// Untyped builder view. Its state lives entirely in owner.
      /// </summary>
      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.RSParElem.Constr owner;

        /// <summary>
        /// Closes the field opened by the previous nextFieldConstr: when next is 1 the font
        /// sub-constructor becomes fontVal, and when next is 2 the kind one becomes kindVal. When
        /// next is 0 nothing is open.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.fontConstrOrNull);
              owner.fontVal = owner.fontConstrOrNull.dispose();
              // Clearing the sub-constructor means a repeated close of the same field meets errN
              // with null.
              owner.fontConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.kindConstrOrNull);
              owner.kindVal = owner.kindConstrOrNull.dispose();
              owner.kindConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Opens the field at the old value of next and advances next. A third call closes kind and
        /// then fails, because index 2 has no case.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.fontConstrOrNull = elmevio.fileformat.types.document.RSFont.constructor();
              result = owner.fontConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.kindConstrOrNull = elmevio.fileformat.types.document.RSParElemKind.constructor();
              result = owner.kindConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Both fields are required, so skipping one fails after the previous field is closed.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// isDefault reports no defaults, so this always fails.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Needs both fields opened (next == 2) and done not yet called. It closes kind and then
        /// lets dispose run.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSParElem.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Gives the schema runtime font at index 0 and kind at index 1; any other index fails.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.RSParElem obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getFont();
            break;
          case 1 :
            result = obj.getKind();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field is reported as holding a default.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSParElem obj) {
        this.obj = obj;
      }
    }
  }
}
