/*
 * Holds an immutable pair of a text string and a LocalExprKind, with value equality, a cached
 * hash, and schema-driven building and walking. Instances come from create, or from the nested
 * Constr, which is fed through its FieldConstr in a fixed order: text, then kind, then done, and
 * finally Constr.dispose returns the object. FieldTraverser goes the other way: it exposes field 0
 * as a simple string value and field 1 as the kind itself, in the same field order used for
 * building. The set methods return new instances and leave the receiver unchanged.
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
  public class LocalExpr : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "LocalExpr";

    static LocalExpr() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 798326752;

    /// <summary>
    /// Cached hash code. Zero means it has not been computed yet, which is why GetHashCode never
    /// stores zero.
    /// </summary>
    private int hash;

    private readonly string text;

    private readonly elmevio.fileformat.types.document.LocalExprKind kind;

    private LocalExpr(string text, elmevio.fileformat.types.document.LocalExprKind kind) {
      hash = 0;
      this.text = text;
      this.kind = kind;
    }

    /// <summary>
    /// Both arguments must be non-null. SchemaException.ensure checks them before the private
    /// constructor runs, so every instance has a text and a kind.
    /// </summary>
    public static elmevio.fileformat.types.document.LocalExpr create(string text, elmevio.fileformat.types.document.LocalExprKind kind) {
      schema.runtime.err.SchemaException.ensure(text != null);
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new LocalExpr(text, kind);
    }

    public virtual string getText() {
      return text;
    }

    public virtual elmevio.fileformat.types.document.LocalExprKind getKind() {
      return kind;
    }

    /// <summary>
    /// Returns a new LocalExpr with the text replaced and the same kind. The receiver stays as it
    /// was, because both fields are readonly.
    /// </summary>
    public virtual elmevio.fileformat.types.document.LocalExpr setText(string text) {
      schema.runtime.err.SchemaException.ensure(text != null);
      return new LocalExpr(text, kind);
    }

    public virtual elmevio.fileformat.types.document.LocalExpr setKind(elmevio.fileformat.types.document.LocalExprKind kind) {
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new LocalExpr(text, kind);
    }

    public override bool Equals(object obj) {
      return obj is LocalExpr && eq((LocalExpr) obj);
    }

    public virtual bool eq(LocalExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // After the null and identity shortcuts, the fields are compared one by one. Text uses the
      // J# string equality and kind uses LocalExprKind.eq, so two separately built instances with
      // equal parts compare equal.
      return eqText(this, obj) && eqKind(this, obj);
    }

    private static bool eqText(elmevio.fileformat.types.document.LocalExpr o1, elmevio.fileformat.types.document.LocalExpr o2) {
      string text1 = o1.getText();
      string text2 = o2.getText();
      if (text1 == null) {
        return text2 == null;
      }
      return text2 != null && com.ms.vjsharp.lang.StringImpl.equals(text1, (object) text2);
    }

    private static bool eqKind(elmevio.fileformat.types.document.LocalExpr o1, elmevio.fileformat.types.document.LocalExpr o2) {
      elmevio.fileformat.types.document.LocalExprKind kind1 = o1.getKind();
      elmevio.fileformat.types.document.LocalExprKind kind2 = o2.getKind();
      if (kind1 == null) {
        return kind2 == null;
      }
      return kind2 != null && kind1.eq(kind2);
    }

    /// <summary>
    /// Renders as {text=..., kind=...}. For example, text "Total" with the pageNr kind gives
    /// {text=Total, kind=pageNr}; the kind part comes from LocalExprKind.ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("text=");
      buffer.append(getText());
      buffer.append(", ");
      buffer.append("kind=");
      buffer.append((object) getKind());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // Computed on the first call only. Each field's hash plus its own offset is XORed into
      // TYPE_HASH. If the mix comes out as zero, TYPE_HASH is stored instead, so the zero mark
      // keeps meaning not computed.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(text) + -605642115;
        h ^= kind.GetHashCode() + -605906716;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new LocalExpr.FieldTraverser(this);
    }

    public static LocalExpr.Constr constructor() {
      return new LocalExpr.Constr();
    }

    /// <summary>
    /// Builder state shared with FieldConstr. next counts the fields started, the ...ConstrOrNull
    /// fields hold the constructor of the field in progress, and the ...Val fields hold finished
    /// values.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr textConstrOrNull;

      private elmevio.fileformat.types.document.LocalExprKind.Constr kindConstrOrNull;

      private string textVal;

      private elmevio.fileformat.types.document.LocalExprKind kindVal;

      public Constr() {
        next = 0;
        isDone = false;
        textConstrOrNull = null;
        kindConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new LocalExpr.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after FieldConstr.done has set isDone. It passes the finished values through
      /// create, so create's non-null checks apply here too.
      /// </summary>
      public virtual LocalExpr dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return LocalExpr.create(textVal, kindVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.LocalExpr.Constr owner;

        /// <summary>
        /// Finishes the field started by the last nextFieldConstr call. With next at 0, nothing was
        /// started (case -1). At 1, the text constructor is turned into a string. At 2, the kind
        /// constructor is disposed. Each field constructor is cleared afterwards.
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
              schema.runtime.err.SchemaException.errN(owner.kindConstrOrNull);
              owner.kindVal = owner.kindConstrOrNull.dispose();
              owner.kindConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the previous field, then advances next and hands out a constructor for the new
        /// field. A third call first finishes kind at next 2, moves next to 3, and then throws
        /// because there is no field 2.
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
              owner.kindConstrOrNull = elmevio.fileformat.types.document.LocalExprKind.constructor();
              result = owner.kindConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// The previous field is finished and the counter is moved, but the call always ends by
        /// throwing, so neither field can be skipped.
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
        /// Requires exactly two fields started and no earlier done. The kind value is collected
        /// here, so done must come before Constr.dispose.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(LocalExpr.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.LocalExpr obj;

      /// <summary>
      /// Field 0 needs the TextTraverser wrapper because a string is not a SchemaTraverser. Field 1
      /// returns the kind directly because LocalExprKind is one. Any other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new LocalExpr.FieldTraverser.TextTraverser(this);
            break;
          case 1 :
            result = obj.getKind();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(LocalExpr obj) {
        this.obj = obj;
      }

      public class TextTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.LocalExpr.FieldTraverser owner;

        /// <summary>
        /// Reads the text through the owning traverser on each call and wraps it as a string
        /// SimpleVal.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getText());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public TextTraverser(LocalExpr.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
