/*
 * An immutable chart series holding a name string, a value Expr and an RSChartSerieColor, with
 * schema read and build hooks. create and each setter check their argument with ensure and return
 * a new instance. The cached hash mixes all three fields. FieldTraverser serves the fields in the
 * order name, expr, color, and Constr.FieldConstr must be fed them in that same order, with done
 * accepted only after all three have started.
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
  public class RSChartSerie : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSChartSerie";

    static RSChartSerie() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -1650561697;

    /// <summary>
    /// Cached hash; 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly string name;

    private readonly elmevio.fileformat.types.document.Expr expr;

    private readonly elmevio.fileformat.types.document.RSChartSerieColor color;

    /// <summary>
    /// Private; create, the set methods and Constr.dispose, which goes through create, are the ways
    /// in.
    /// </summary>
    private RSChartSerie(string name, elmevio.fileformat.types.document.Expr expr, elmevio.fileformat.types.document.RSChartSerieColor color) {
      hash = 0;
      this.name = name;
      this.expr = expr;
      this.color = color;
    }

    /// <summary>
    /// Checks via ensure that each of the three arguments is non-null before building.
    /// </summary>
    public static elmevio.fileformat.types.document.RSChartSerie create(string name, elmevio.fileformat.types.document.Expr expr, elmevio.fileformat.types.document.RSChartSerieColor color) {
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(expr != null);
      schema.runtime.err.SchemaException.ensure(color != null);
      return new RSChartSerie(name, expr, color);
    }

    public virtual string getName() {
      return name;
    }

    public virtual elmevio.fileformat.types.document.Expr getExpr() {
      return expr;
    }

    public virtual elmevio.fileformat.types.document.RSChartSerieColor getColor() {
      return color;
    }

    /// <summary>
    /// Each set method keeps the other two fields and returns a new series; the receiver is not
    /// changed.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSChartSerie setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new RSChartSerie(name, expr, color);
    }

    public virtual elmevio.fileformat.types.document.RSChartSerie setExpr(elmevio.fileformat.types.document.Expr expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new RSChartSerie(name, expr, color);
    }

    public virtual elmevio.fileformat.types.document.RSChartSerie setColor(elmevio.fileformat.types.document.RSChartSerieColor color) {
      schema.runtime.err.SchemaException.ensure(color != null);
      return new RSChartSerie(name, expr, color);
    }

    public override bool Equals(object obj) {
      return obj is RSChartSerie && eq((RSChartSerie) obj);
    }

    public virtual bool eq(RSChartSerie obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Fields are compared in the order name, expr, color, and && stops at the first mismatch.
      return eqName(this, obj) && eqExpr(this, obj) && eqColor(this, obj);
    }

    /// <summary>
    /// Null-tolerant string match by content: two nulls are equal and one null is not.
    /// </summary>
    private static bool eqName(elmevio.fileformat.types.document.RSChartSerie o1, elmevio.fileformat.types.document.RSChartSerie o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    private static bool eqExpr(elmevio.fileformat.types.document.RSChartSerie o1, elmevio.fileformat.types.document.RSChartSerie o2) {
      elmevio.fileformat.types.document.Expr expr1 = o1.getExpr();
      elmevio.fileformat.types.document.Expr expr2 = o2.getExpr();
      if (expr1 == null) {
        return expr2 == null;
      }
      return expr2 != null && expr1.eq(expr2);
    }

    /// <summary>
    /// Same null rule; otherwise RSChartSerieColor.eq decides.
    /// </summary>
    private static bool eqColor(elmevio.fileformat.types.document.RSChartSerie o1, elmevio.fileformat.types.document.RSChartSerie o2) {
      elmevio.fileformat.types.document.RSChartSerieColor color1 = o1.getColor();
      elmevio.fileformat.types.document.RSChartSerieColor color2 = o2.getColor();
      if (color1 == null) {
        return color2 == null;
      }
      return color2 != null && color1.eq(color2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append(", ");
      buffer.append("expr=");
      buffer.append((object) getExpr());
      buffer.append(", ");
      buffer.append("color=");
      buffer.append((object) getColor());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs each field's hash, shifted by its own offset, into TYPE_HASH, so identical values in
    /// different fields contribute differently. All three fields are dereferenced directly, relying
    /// on the non-null checks at construction. A result of 0 is stored as TYPE_HASH, because 0 is
    /// the cache marker.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        h ^= expr.GetHashCode() + -606070971;
        h ^= color.GetHashCode() + -1610449901;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSChartSerie.FieldTraverser(this);
    }

    public static RSChartSerie.Constr constructor() {
      return new RSChartSerie.Constr();
    }

    /// <summary>
    /// Step-by-step builder: next counts the fields started, the three OrNull slots each hold the
    /// current field's sub-constructor, and the Val fields collect the finished values that dispose
    /// hands to create.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr nameConstrOrNull;

      private elmevio.fileformat.types.document.Expr.Constr exprConstrOrNull;

      private elmevio.fileformat.types.document.RSChartSerieColor.Constr colorConstrOrNull;

      private string nameVal;

      private elmevio.fileformat.types.document.Expr exprVal;

      private elmevio.fileformat.types.document.RSChartSerieColor colorVal;

      public Constr() {
        next = 0;
        isDone = false;
        nameConstrOrNull = null;
        exprConstrOrNull = null;
        colorConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSChartSerie.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only once done has run; create then rejects any missing value.
      /// </summary>
      public virtual RSChartSerie dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSChartSerie.create(nameVal, exprVal, colorVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.RSChartSerie.Constr owner;

        /// <summary>
        /// Finishes the field at index next - 1. Case 0 turns the SimpleConstr result into a
        /// string, while cases 1 and 2 dispose the typed Expr and colour constructors. The slot is
        /// then cleared so it is not disposed again.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.nameConstrOrNull);
              owner.nameVal = owner.nameConstrOrNull.dispose().asString();
              owner.nameConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.exprConstrOrNull);
              owner.exprVal = owner.exprConstrOrNull.dispose();
              owner.exprConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.colorConstrOrNull);
              owner.colorVal = owner.colorConstrOrNull.dispose();
              owner.colorConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Trace: calls one to three return constructors for name, expr and color in turn, and each
        /// call first stores the field before it. After the third call next is 3. A fourth call
        /// stores color and then errors, because field 3 does not exist.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.nameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.nameConstrOrNull;
              break;
            case 1 :
              owner.exprConstrOrNull = elmevio.fileformat.types.document.Expr.constructor();
              result = owner.exprConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.colorConstrOrNull = elmevio.fileformat.types.document.RSChartSerieColor.constructor();
              result = owner.colorConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// All three fields are required, so skipping always ends in an error.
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
        /// Requires via ensure exactly three started fields (next == 3), then finishes color, the
        /// only field left undisposed.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 3);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSChartSerie.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.RSChartSerie obj;

      /// <summary>
      /// Index 0 wraps the name string in NameTraverser. Indices 1 and 2 return the Expr and colour
      /// objects directly, since each is already a SchemaTraverser.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new RSChartSerie.FieldTraverser.NameTraverser(this);
            break;
          case 1 :
            result = obj.getExpr();
            break;
          case 2 :
            result = obj.getColor();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field has a default, so this is always false.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSChartSerie obj) {
        this.obj = obj;
      }

      public class NameTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSChartSerie.FieldTraverser owner;

        /// <summary>
        /// Fetches the name from the traverser's object at call time and wraps it as a string
        /// SimpleVal.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getName());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public NameTraverser(RSChartSerie.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
