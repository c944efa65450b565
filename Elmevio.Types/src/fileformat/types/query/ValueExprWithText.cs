/*
 * Pairs a text string with a ValueExpr in an immutable value that the schema runtime can read and
 * build generically. Instances come from create or from the nested Constr. Constr gathers the two
 * fields in order through FieldConstr and yields a value only after done has run. The set methods
 * return fresh instances instead of changing this one. FieldTraverser exposes field 0, the text,
 * as a simple string through TextTraverser, and field 1 as the ValueExpr object itself. Equality
 * compares both fields, and the hash code is computed on first use and then cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.erschema;
using elmevio.fileformat.types.datatypes;

namespace elmevio.fileformat.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ValueExprWithText : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Set in the static constructor to the shared MetaSchemaElmevioGrs schema, the same object the
    /// sibling query types point at.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ValueExprWithText";

    static ValueExprWithText() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 1584231449;

    /// <summary>
    /// Cache for GetHashCode, where 0 means not yet computed. For that reason GetHashCode never
    /// stores 0.
    /// </summary>
    private int hash;

    private readonly string text;

    private readonly elmevio.fileformat.types.query.ValueExpr expr;

    /// <summary>
    /// Does no checks of its own. Only create, the two setters and Constr.dispose (by way of
    /// create) call it, and each of them checks the incoming value for null first.
    /// </summary>
    private ValueExprWithText(string text, elmevio.fileformat.types.query.ValueExpr expr) {
      hash = 0;
      this.text = text;
      this.expr = expr;
    }

    public static elmevio.fileformat.types.query.ValueExprWithText create(string text, elmevio.fileformat.types.query.ValueExpr expr) {
      // Both arguments are checked with SchemaException.ensure before any instance exists, so
      // values built through create hold two non-null fields.
      schema.runtime.err.SchemaException.ensure(text != null);
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new ValueExprWithText(text, expr);
    }

    public virtual string getText() {
      return text;
    }

    public virtual elmevio.fileformat.types.query.ValueExpr getExpr() {
      return expr;
    }

    /// <summary>
    /// Copy-on-write: pairs the new text with the current expr in a new instance. This instance and
    /// its cached hash are left as they are.
    /// </summary>
    public virtual elmevio.fileformat.types.query.ValueExprWithText setText(string text) {
      schema.runtime.err.SchemaException.ensure(text != null);
      return new ValueExprWithText(text, expr);
    }

    public virtual elmevio.fileformat.types.query.ValueExprWithText setExpr(elmevio.fileformat.types.query.ValueExpr expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new ValueExprWithText(text, expr);
    }

    public override bool Equals(object obj) {
      // The type test makes null or an object of another type unequal before the typed eq is
      // reached.
      return obj is ValueExprWithText && eq((ValueExprWithText) obj);
    }

    public virtual bool eq(ValueExprWithText obj) {
      if (obj == null) {
        return false;
      }
      // Reference shortcut: an instance is equal to itself without comparing fields.
      if ((object) this == (object) obj) {
        return true;
      }
      return eqText(this, obj) && eqExpr(this, obj);
    }

    private static bool eqText(elmevio.fileformat.types.query.ValueExprWithText o1, elmevio.fileformat.types.query.ValueExprWithText o2) {
      string text1 = o1.getText();
      string text2 = o2.getText();
      // Treats two null texts as equal, though create and setText do not accept a null text.
      if (text1 == null) {
        return text2 == null;
      }
      // Compares texts by string content, not by reference.
      return text2 != null && com.ms.vjsharp.lang.StringImpl.equals(text1, (object) text2);
    }

    private static bool eqExpr(elmevio.fileformat.types.query.ValueExprWithText o1, elmevio.fileformat.types.query.ValueExprWithText o2) {
      elmevio.fileformat.types.query.ValueExpr expr1 = o1.getExpr();
      elmevio.fileformat.types.query.ValueExpr expr2 = o2.getExpr();
      if (expr1 == null) {
        return expr2 == null;
      }
      // Expression equality is whatever ValueExpr.eq decides.
      return expr2 != null && expr1.eq(expr2);
    }

    public override string ToString() {
      // Renders as {text=..., expr=...}. For example, text "a" with an expression whose ToString
      // gives E yields {text=a, expr=E}.
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("text=");
      buffer.append(getText());
      buffer.append(", ");
      buffer.append("expr=");
      buffer.append((object) getExpr());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // Runs only while the cache is 0. It starts from TYPE_HASH and XORs in each field's hash
      // plus a fixed per-field offset.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(text) + -605642115;
        h ^= expr.GetHashCode() + -606070971;
        // If the mixed result happens to be 0, TYPE_HASH is stored instead, so 0 stays free as the
        // not-computed marker and the work is not repeated.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Tells the schema runtime to read this value as a struct through schemaStructTrav.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new ValueExprWithText.FieldTraverser(this);
    }

    public static ValueExprWithText.Constr constructor() {
      return new ValueExprWithText.Constr();
    }

    /// <summary>
    /// Builder driven field by field: asUntyped(), then nextFieldConstr() for the text and filling
    /// it, then nextFieldConstr() for the expr and filling it, then done(), and finally dispose()
    /// on this Constr.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Cursor over fields. next - 1 is the field whose sub-constructor is still open, and -1
      /// means none has been handed out.
      /// </summary>
      private int next;

      private bool isDone;

      /// <summary>
      /// Holds a field's sub-constructor only between handing it out and collecting its value. It
      /// is set back to null once the value is read.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr textConstrOrNull;

      private elmevio.fileformat.types.query.ValueExpr.Constr exprConstrOrNull;

      private string textVal;

      private elmevio.fileformat.types.query.ValueExpr exprVal;

      public Constr() {
        next = 0;
        isDone = false;
        textConstrOrNull = null;
        exprConstrOrNull = null;
      }

      /// <summary>
      /// Every wrapper returned here refers to this same Constr, so all of them share one cursor
      /// and one set of collected values.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ValueExprWithText.Constr.FieldConstr(this);
      }

      public virtual ValueExprWithText dispose() {
        // Refuses to build before done() has completed. create then checks the collected values
        // for null again.
        schema.runtime.err.SchemaException.ensure(isDone);
        return ValueExprWithText.create(textVal, exprVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.query.ValueExprWithText.Constr owner;

        /// <summary>
        /// Collects the field handed out last, chosen by next - 1. Case -1 collects nothing. Case 0
        /// finishes the SimpleConstr and reads it as a string. Case 1 finishes the ValueExpr
        /// constructor. Each open sub-constructor is passed to errN before use.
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
              schema.runtime.err.SchemaException.errN(owner.exprConstrOrNull);
              owner.exprVal = owner.exprConstrOrNull.dispose();
              owner.exprConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Finishes the previous field, then advances the cursor and returns a fresh constructor
        /// for the new field. Trace: the first call sees next 0, collects nothing and returns a
        /// SimpleConstr (next becomes 1). The second collects the text and returns the ValueExpr
        /// constructor (next becomes 2). A third would collect expr and then throw.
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
              owner.exprConstrOrNull = elmevio.fileformat.types.query.ValueExpr.constructor();
              result = owner.exprConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Neither field is optional, so this always ends in an exception after collecting the
        /// previous field and advancing the cursor.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default, so skipping one always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires that done has not run yet and that both fields were handed out (next == 2). It
        /// then collects the still-open expr and marks the owner done so dispose can build.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(ValueExprWithText.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.query.ValueExprWithText obj;

      /// <summary>
      /// The text is wrapped in a TextTraverser because a string is not a traverser. ValueExpr is
      /// returned directly because it is assignable to SchemaTraverser. Any other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new ValueExprWithText.FieldTraverser.TextTraverser(this);
            break;
          case 1 :
            result = obj.getExpr();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field has a default value, so every index reports false.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(ValueExprWithText obj) {
        this.obj = obj;
      }

      public class TextTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.query.ValueExprWithText.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          // Reads the text from the traversed object on each call and hands it out as a simple
          // string value.
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getText());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public TextTraverser(ValueExprWithText.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
