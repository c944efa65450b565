/*
 * An immutable chart-labels value that pairs an Expr with a label colour string, plus hooks that
 * let generic schema code read and rebuild it. create and the set methods check both fields with
 * ensure and return fresh instances, never changing an existing one. The hash is computed on first
 * use and cached. FieldTraverser exposes field 0 as the Expr itself and field 1 as a simple
 * string. Constr.FieldConstr rebuilds an instance in that same field order, parking values in its
 * owning Constr until done lets dispose hand them to create.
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
  public class RSChartLabels : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Set in the static constructor to the shared MetaSchemaElmevioGrs schema, the same object
    /// every chart type in these files refers to.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSChartLabels";

    static RSChartLabels() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 167616636;

    /// <summary>
    /// Cache for GetHashCode, where 0 means not yet computed; this is why GetHashCode never stores
    /// 0 itself.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.document.Expr expr;

    private readonly string labelsColor;

    /// <summary>
    /// Private, so instances come only from create, the set methods and Constr.dispose, which goes
    /// through create. Each of these checks its arguments with ensure before reaching here.
    /// </summary>
    private RSChartLabels(elmevio.fileformat.types.document.Expr expr, string labelsColor) {
      hash = 0;
      this.expr = expr;
      this.labelsColor = labelsColor;
    }

    public static elmevio.fileformat.types.document.RSChartLabels create(elmevio.fileformat.types.document.Expr expr, string labelsColor) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      schema.runtime.err.SchemaException.ensure(labelsColor != null);
      return new RSChartLabels(expr, labelsColor);
    }

    public virtual elmevio.fileformat.types.document.Expr getExpr() {
      return expr;
    }

    public virtual string getLabelsColor() {
      return labelsColor;
    }

    /// <summary>
    /// Copy-on-write: builds a new instance that keeps the current labelsColor and leaves the
    /// receiver unchanged, so callers must keep the returned value.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSChartLabels setExpr(elmevio.fileformat.types.document.Expr expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new RSChartLabels(expr, labelsColor);
    }

    public virtual elmevio.fileformat.types.document.RSChartLabels setLabelsColor(string labelsColor) {
      schema.runtime.err.SchemaException.ensure(labelsColor != null);
      return new RSChartLabels(expr, labelsColor);
    }

    public override bool Equals(object obj) {
      return obj is RSChartLabels && eq((RSChartLabels) obj);
    }

    /// <summary>
    /// Reference identity short-cuts the field checks; otherwise both fields must match, with expr
    /// compared first.
    /// </summary>
    public virtual bool eq(RSChartLabels obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqExpr(this, obj) && eqLabelsColor(this, obj);
    }

    /// <summary>
    /// Null-tolerant on both sides: two nulls count as equal and a single null as unequal;
    /// otherwise Expr.eq decides.
    /// </summary>
    private static bool eqExpr(elmevio.fileformat.types.document.RSChartLabels o1, elmevio.fileformat.types.document.RSChartLabels o2) {
      elmevio.fileformat.types.document.Expr expr1 = o1.getExpr();
      elmevio.fileformat.types.document.Expr expr2 = o2.getExpr();
      if (expr1 == null) {
        return expr2 == null;
      }
      return expr2 != null && expr1.eq(expr2);
    }

    private static bool eqLabelsColor(elmevio.fileformat.types.document.RSChartLabels o1, elmevio.fileformat.types.document.RSChartLabels o2) {
      string labelsColor1 = o1.getLabelsColor();
      string labelsColor2 = o2.getLabelsColor();
      if (labelsColor1 == null) {
        return labelsColor2 == null;
      }
      // Compares by content through StringImpl.equals rather than by reference.
      return labelsColor2 != null && com.ms.vjsharp.lang.StringImpl.equals(labelsColor1, (object) labelsColor2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("expr=");
      buffer.append((object) getExpr());
      buffer.append(", ");
      buffer.append("labelsColor=");
      buffer.append(getLabelsColor());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs each field's hash, plus a fixed per-field offset, into TYPE_HASH, so a given hash
    /// contributes differently depending on which field holds it. expr is dereferenced directly,
    /// relying on construction having passed the non-null check. If the mix comes out as exactly 0,
    /// TYPE_HASH is stored instead, because 0 is the not-computed marker and would force
    /// recomputation on every call.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= expr.GetHashCode() + -606070971;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(labelsColor) + 429264724;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSChartLabels.FieldTraverser(this);
    }

    public static RSChartLabels.Constr constructor() {
      return new RSChartLabels.Constr();
    }

    /// <summary>
    /// Builds an RSChartLabels step by step for generic schema code. next counts the fields started
    /// so far, and each field's sub-constructor waits in its OrNull slot until the following step
    /// finishes it into the matching Val field. isDone gates dispose.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.document.Expr.Constr exprConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr labelsColorConstrOrNull;

      private elmevio.fileformat.types.document.Expr exprVal;

      private string labelsColorVal;

      public Constr() {
        next = 0;
        isDone = false;
        exprConstrOrNull = null;
        labelsColorConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSChartLabels.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after FieldConstr.done has run; create then re-checks that both collected
      /// values are non-null.
      /// </summary>
      public virtual RSChartLabels dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSChartLabels.create(exprVal, labelsColorVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.RSChartLabels.Constr owner;

        /// <summary>
        /// Finishes the field started most recently, at index next - 1: it disposes that field's
        /// sub-constructor, stores the result and clears the slot so it is not disposed twice. With
        /// next at 0 there is nothing to finish, and any index past the last field raises an error.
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
              schema.runtime.err.SchemaException.errN(owner.labelsColorConstrOrNull);
              owner.labelsColorVal = owner.labelsColorConstrOrNull.dispose().asString();
              owner.labelsColorConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Trace: the first call finishes nothing, returns an Expr constructor and sets next to 1.
        /// The second stores exprVal, returns a SimpleConstr for the colour and sets next to 2. A
        /// third would store the colour and then hit the default error, because there is no field
        /// 2.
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
              owner.labelsColorConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.labelsColorConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// No field here is optional, so this always throws after advancing next.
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
        /// Checks via ensure that it has not already run and that both fields were started (next ==
        /// 2). It then finishes the colour field, which no later nextFieldConstr call would
        /// otherwise dispose.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSChartLabels.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.RSChartLabels obj;

      /// <summary>
      /// Indices follow the Constr order. The Expr is returned as its own traverser, while the
      /// plain string colour needs the LabelsColorTraverser wrapper.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getExpr();
            break;
          case 1 :
            result = new RSChartLabels.FieldTraverser.LabelsColorTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field has a default value, so none is ever reported as one.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSChartLabels obj) {
        this.obj = obj;
      }

      public class LabelsColorTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSChartLabels.FieldTraverser owner;

        /// <summary>
        /// Reads the colour from the traverser's object at call time and wraps it as a string
        /// SimpleVal.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getLabelsColor());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public LabelsColorTraverser(RSChartLabels.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
