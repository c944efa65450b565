/*
 * Wraps a single non-null format expression as an immutable value that a schema-driven reader and
 * writer can handle as a one-field struct. create and setExpr check for null and return a new
 * instance each time. Reading goes through Constr and its FieldConstr, which accept exactly one
 * field constructor, the one for the expression, and build the value after done. Writing goes
 * through FieldTraverser, which returns the stored expression for field index 0.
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
  public class RSVChartLabels : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Set once by the static constructor from MetaSchemaElmevioGrs.SCHEMA.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSVChartLabels";

    static RSVChartLabels() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 1755327496;

    /// <summary>
    /// Lazily filled hash code; 0 marks it as not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.document.FormatExpr expr;

    private RSVChartLabels(elmevio.fileformat.types.document.FormatExpr expr) {
      hash = 0;
      this.expr = expr;
    }

    public static elmevio.fileformat.types.document.RSVChartLabels create(elmevio.fileformat.types.document.FormatExpr expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new RSVChartLabels(expr);
    }

    public virtual elmevio.fileformat.types.document.FormatExpr getExpr() {
      return expr;
    }

    /// <summary>
    /// Returns a new instance holding the given expression; because the only field is replaced,
    /// nothing of the receiver carries over.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSVChartLabels setExpr(elmevio.fileformat.types.document.FormatExpr expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new RSVChartLabels(expr);
    }

    public override bool Equals(object obj) {
      return obj is RSVChartLabels && eq((RSVChartLabels) obj);
    }

    /// <summary>
    /// Null never matches and an identical reference matches at once; otherwise the expressions are
    /// compared by FormatExpr's own eq.
    /// </summary>
    public virtual bool eq(RSVChartLabels obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqExpr(this, obj);
    }

    private static bool eqExpr(elmevio.fileformat.types.document.RSVChartLabels o1, elmevio.fileformat.types.document.RSVChartLabels o2) {
      elmevio.fileformat.types.document.FormatExpr expr1 = o1.getExpr();
      elmevio.fileformat.types.document.FormatExpr expr2 = o2.getExpr();
      if (expr1 == null) {
        return expr2 == null;
      }
      return expr2 != null && expr1.eq(expr2);
    }

    /// <summary>
    /// Produces text of the form {expr=...}, with the expression written in its own string form.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("expr=");
      buffer.append((object) getExpr());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// The single field's hash, offset by a fixed constant, is XORed into TYPE_HASH. A zero result
    /// is replaced by TYPE_HASH, so the cache marker 0 is never stored and the value is not
    /// recomputed on every call.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= expr.GetHashCode() + -606070971;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSVChartLabels.FieldTraverser(this);
    }

    public static RSVChartLabels.Constr constructor() {
      return new RSVChartLabels.Constr();
    }

    /// <summary>
    /// State for reading one value. next is 0 before the expression field starts and 1 after it
    /// starts, exprConstrOrNull holds the expression's constructor while that field is open, and
    /// exprVal receives its result.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.document.FormatExpr.Constr exprConstrOrNull;

      private elmevio.fileformat.types.document.FormatExpr exprVal;

      public Constr() {
        next = 0;
        isDone = false;
        exprConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSVChartLabels.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after done; create then rejects a missing expression.
      /// </summary>
      public virtual RSVChartLabels dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSVChartLabels.create(exprVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.RSVChartLabels.Constr owner;

        /// <summary>
        /// With next at 1, the open expression constructor is finished into exprVal and released.
        /// At 0 there is nothing to finish, and any other state throws.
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
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// The first call opens the expression field. A second call finishes it, advances next to 2
        /// and then throws, because the struct has only one field.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.exprConstrOrNull = elmevio.fileformat.types.document.FormatExpr.constructor();
              result = owner.exprConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Always ends in an exception after advancing, so the expression can't be skipped as
        /// optional.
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
        /// Requires that the expression field was opened (next == 1) and that done has not already
        /// run, then finishes the field; dispose can succeed only after this.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 1);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSVChartLabels.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.RSVChartLabels obj;

      /// <summary>
      /// Field 0 is the expression, returned directly because FormatExpr is itself a traverser; any
      /// other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getExpr();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Returns false for every index.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSVChartLabels obj) {
        this.obj = obj;
      }
    }
  }
}
