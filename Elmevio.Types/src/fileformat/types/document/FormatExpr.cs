/*
 * Pairs an Expr with the Formatting that applies to it, as an immutable value with both parts
 * required. create and the two set methods check for null, and the set methods return a fresh
 * object that keeps the other field. The schema runtime reads the pair through FieldTraverser by
 * index, expr at 0 and formatting at 1. It builds a pair through Constr: FieldConstr hands out an
 * Expr constructor and then a Formatting constructor, finishing each child before moving on, and
 * dispose assembles the result once done has run.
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
  /// Marked as a struct for the schema runtime; schemaStructTrav returns a FieldTraverser over this
  /// instance.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class FormatExpr : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "FormatExpr";

    static FormatExpr() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -1978126676;

    /// <summary>
    /// Lazily filled hash code; 0 stands for not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.document.Expr expr;

    private readonly elmevio.fileformat.types.document.Formatting formatting;

    /// <summary>
    /// Private, so that only the checked paths create and set can make instances.
    /// </summary>
    private FormatExpr(elmevio.fileformat.types.document.Expr expr, elmevio.fileformat.types.document.Formatting formatting) {
      hash = 0;
      this.expr = expr;
      this.formatting = formatting;
    }

    public static elmevio.fileformat.types.document.FormatExpr create(elmevio.fileformat.types.document.Expr expr, elmevio.fileformat.types.document.Formatting formatting) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      schema.runtime.err.SchemaException.ensure(formatting != null);
      return new FormatExpr(expr, formatting);
    }

    public virtual elmevio.fileformat.types.document.Expr getExpr() {
      return expr;
    }

    public virtual elmevio.fileformat.types.document.Formatting getFormatting() {
      return formatting;
    }

    /// <summary>
    /// The receiver is left as it is; the copy gets a new hash cache of 0.
    /// </summary>
    public virtual elmevio.fileformat.types.document.FormatExpr setExpr(elmevio.fileformat.types.document.Expr expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new FormatExpr(expr, formatting);
    }

    public virtual elmevio.fileformat.types.document.FormatExpr setFormatting(elmevio.fileformat.types.document.Formatting formatting) {
      schema.runtime.err.SchemaException.ensure(formatting != null);
      return new FormatExpr(expr, formatting);
    }

    public override bool Equals(object obj) {
      return obj is FormatExpr && eq((FormatExpr) obj);
    }

    /// <summary>
    /// A null argument gives false and the same reference gives true; otherwise expr and formatting
    /// are compared with their own eq methods, expr first.
    /// </summary>
    public virtual bool eq(FormatExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqExpr(this, obj) && eqFormatting(this, obj);
    }

    private static bool eqExpr(elmevio.fileformat.types.document.FormatExpr o1, elmevio.fileformat.types.document.FormatExpr o2) {
      elmevio.fileformat.types.document.Expr expr1 = o1.getExpr();
      elmevio.fileformat.types.document.Expr expr2 = o2.getExpr();
      if (expr1 == null) {
        return expr2 == null;
      }
      return expr2 != null && expr1.eq(expr2);
    }

    private static bool eqFormatting(elmevio.fileformat.types.document.FormatExpr o1, elmevio.fileformat.types.document.FormatExpr o2) {
      elmevio.fileformat.types.document.Formatting formatting1 = o1.getFormatting();
      elmevio.fileformat.types.document.Formatting formatting2 = o2.getFormatting();
      if (formatting1 == null) {
        return formatting2 == null;
      }
      return formatting2 != null && formatting1.eq(formatting2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("expr=");
      buffer.append((object) getExpr());
      buffer.append(", ");
      buffer.append("formatting=");
      buffer.append((object) getFormatting());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Both fields are required and never change, so the hash is computed once from TYPE_HASH XOR
    /// each field hash plus an offset. A computed 0 is stored as TYPE_HASH instead, because 0 in
    /// hash means not yet computed and would trigger recomputation on every call.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= expr.GetHashCode() + -606070971;
        h ^= formatting.GetHashCode() + -1769695051;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new FormatExpr.FieldTraverser(this);
    }

    public static FormatExpr.Constr constructor() {
      return new FormatExpr.Constr();
    }

    /// <summary>
    /// Collects the two fields in order: next is the index of the next field to hand out, the
    /// ConstrOrNull fields hold the child constructor in progress, and exprVal and formattingVal
    /// keep finished results.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.document.Expr.Constr exprConstrOrNull;

      private elmevio.fileformat.types.document.Formatting.Constr formattingConstrOrNull;

      private elmevio.fileformat.types.document.Expr exprVal;

      private elmevio.fileformat.types.document.Formatting formattingVal;

      public Constr() {
        next = 0;
        isDone = false;
        exprConstrOrNull = null;
        formattingConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new FormatExpr.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Fails unless done has run; create checks again that both values are present.
      /// </summary>
      public virtual FormatExpr dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return FormatExpr.create(exprVal, formattingVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.FormatExpr.Constr owner;

        /// <summary>
        /// Before a new field starts, or at done, the child constructor for field next - 1 is
        /// finished and its result is kept. With next at 0 there is no earlier child, hence the
        /// empty case -1.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.exprConstrOrNull);
              owner.exprVal = owner.exprConstrOrNull.dispose();
              owner.exprConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.formattingConstrOrNull);
              owner.formattingVal = owner.formattingConstrOrNull.dispose();
              owner.formattingConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Example: a fresh constructor has next 0, so the first call returns an Expr constructor
        /// and sets next to 1. The second call finishes that Expr into exprVal, sets next to 2 and
        /// returns a Formatting constructor, which is Formatting's own nested field builder. Any
        /// further call throws after finishing the Formatting and advancing next.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.exprConstrOrNull = elmevio.fileformat.types.document.Expr.constructor();
              result = owner.exprConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.formattingConstrOrNull = elmevio.fileformat.types.document.Formatting.constructor();
              result = owner.formattingConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Both fields are mandatory, so skipping one throws, though only after the previous child
        /// is finished and next is advanced.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Neither field has a default, so this always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Must be called once, after both fields were started (next is 2); finishing the
        /// Formatting constructor here fills formattingVal before dispose reads it.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(FormatExpr.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Field indexes match the build order in FieldConstr: 0 returns expr, 1 returns formatting,
    /// and others throw.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.FormatExpr obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getExpr();
            break;
          case 1 :
            result = obj.getFormatting();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field has a default, so this is false for every index.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(FormatExpr obj) {
        this.obj = obj;
      }
    }
  }
}
