/*
 * Holds one sort key of a query ordering as an immutable pair of an expression with text and an
 * ascending flag, and links it to the schema runtime in both directions. create and the two
 * setters check their input and then call the private constructor, so each instance is built fresh
 * and only its cached hash changes later. For reading, FieldTraverser exposes the pair as a
 * two-field struct by index. For building, Constr gathers the fields in order through FieldConstr,
 * and dispose returns the finished instance once done has run.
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
  public class OrderExpr : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "OrderExpr";

    static OrderExpr() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 1611955779;

    /// <summary>
    /// Lazily computed hash; zero means not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.query.ValueExprWithText expr;

    private readonly bool ascending;

    private OrderExpr(elmevio.fileformat.types.query.ValueExprWithText expr, bool ascending) {
      hash = 0;
      this.expr = expr;
      this.ascending = ascending;
    }

    /// <summary>
    /// A null expression fails the ensure check before any object is created.
    /// </summary>
    public static elmevio.fileformat.types.query.OrderExpr create(elmevio.fileformat.types.query.ValueExprWithText expr, bool ascending) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new OrderExpr(expr, ascending);
    }

    public virtual elmevio.fileformat.types.query.ValueExprWithText getExpr() {
      return expr;
    }

    public virtual bool getAscending() {
      return ascending;
    }

    /// <summary>
    /// Returns a new instance with the other expression and the same flag, leaving this one
    /// unchanged.
    /// </summary>
    public virtual elmevio.fileformat.types.query.OrderExpr setExpr(elmevio.fileformat.types.query.ValueExprWithText expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new OrderExpr(expr, ascending);
    }

    public virtual elmevio.fileformat.types.query.OrderExpr setAscending(bool ascending) {
      schema.runtime.err.SchemaException.ensure(true);
      return new OrderExpr(expr, ascending);
    }

    /// <summary>
    /// Null and objects of other types fail the is test and compare unequal.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is OrderExpr && eq((OrderExpr) obj);
    }

    /// <summary>
    /// The same reference returns true at once; otherwise the expression, by its own eq, and the
    /// flag must both match.
    /// </summary>
    public virtual bool eq(OrderExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqExpr(this, obj) && eqAscending(this, obj);
    }

    /// <summary>
    /// Two null expressions count as equal, so the child's eq is only called when both are present.
    /// </summary>
    private static bool eqExpr(elmevio.fileformat.types.query.OrderExpr o1, elmevio.fileformat.types.query.OrderExpr o2) {
      elmevio.fileformat.types.query.ValueExprWithText expr1 = o1.getExpr();
      elmevio.fileformat.types.query.ValueExprWithText expr2 = o2.getExpr();
      if (expr1 == null) {
        return expr2 == null;
      }
      return expr2 != null && expr1.eq(expr2);
    }

    private static bool eqAscending(elmevio.fileformat.types.query.OrderExpr o1, elmevio.fileformat.types.query.OrderExpr o2) {
      return o1.getAscending() == o2.getAscending();
    }

    /// <summary>
    /// Produces text such as {expr=..., ascending=true}, with the expression shown by its own
    /// ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("expr=");
      buffer.append((object) getExpr());
      buffer.append(", ");
      buffer.append("ascending=");
      buffer.append(getAscending());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed once and cached: the seed is XORed with the expression's hash plus an offset, and
    /// then with one of two constants chosen by the flag, so objects equal under eq hash alike. If
    /// the result is zero, the seed is stored instead; otherwise zero would read as not computed
    /// and the hash would be recomputed on every call.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= expr.GetHashCode() + -606070971;
        h ^= !ascending ? -758789001 : 758789000;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new OrderExpr.FieldTraverser(this);
    }

    public static OrderExpr.Constr constructor() {
      return new OrderExpr.Constr();
    }

    /// <summary>
    /// Builds an OrderExpr field by field. next counts the fields opened so far, each ConstrOrNull
    /// field holds the constructor of the field being filled, and each Val field keeps a finished
    /// value until dispose.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.query.ValueExprWithText.Constr exprConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr ascendingConstrOrNull;

      private elmevio.fileformat.types.query.ValueExprWithText exprVal;

      private bool ascendingVal;

      public Constr() {
        next = 0;
        isDone = false;
        exprConstrOrNull = null;
        ascendingConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new OrderExpr.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Fails unless done has run, then checks the collected values again through create.
      /// </summary>
      public virtual OrderExpr dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return OrderExpr.create(exprVal, ascendingVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.query.OrderExpr.Constr owner;

        /// <summary>
        /// Finishes the field opened last, found as next - 1. At -1 nothing is open yet. At 0 the
        /// expression constructor is turned into exprVal. At 1 the simple value is read as a bool
        /// into ascendingVal.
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
              schema.runtime.err.SchemaException.errN(owner.ascendingConstrOrNull);
              owner.ascendingVal = owner.ascendingConstrOrNull.dispose().asBool();
              owner.ascendingConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Trace: the first call, with next at 0, finishes nothing, opens the expression
        /// constructor and sets next to 1. The second stores exprVal, opens a SimpleConstr for the
        /// flag and sets next to 2. A third call stores the flag and then throws, because no field
        /// 2 exists.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.exprConstrOrNull = elmevio.fileformat.types.query.ValueExprWithText.constructor();
              result = owner.exprConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.ascendingConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.ascendingConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Always throws, but first finishes the previous field and moves the counter past the
        /// skipped one.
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
        /// Requires exactly two opened fields and no earlier done. ascendingVal is filled only
        /// here, so dispose has to come after this call.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(OrderExpr.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.query.OrderExpr obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            // The stored expression is returned directly as its own traverser.
            result = obj.getExpr();
            break;
          case 1 :
            // The bool is wrapped, and the wrapper reads the flag through its owner each time it
            // is asked.
            result = new OrderExpr.FieldTraverser.AscendingTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(OrderExpr obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Presents the flag to the runtime as a simple bool value.
      /// </summary>
      public class AscendingTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.query.OrderExpr.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getAscending());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public AscendingTraverser(OrderExpr.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
