/*
 * Holds an immutable pairing of a value expression with a name string. It offers value-based
 * equality, a lazily cached hash, and two views for the schema runtime. The public factory and
 * both setters reject null fields and always return a fresh instance. Constr builds an instance
 * field by field: FieldConstr must open field 0 (expr), then field 1 (name), then call done(), and
 * only after that may dispose() be called. FieldTraverser reads the fields back by the same
 * indexes, handing out the expression directly and the name as a string simple value.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.erschema;

namespace elmevio.fileformat.types.ufn {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ExprWithName : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ExprWithName";

    /// <summary>
    /// Takes the shared schema object from MetaSchemaElmevioGrs when the type is first used, so
    /// SCHEMA is set before any instance exists.
    /// </summary>
    static ExprWithName() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -1871349338;

    /// <summary>
    /// Lazily filled hash cache where 0 means "not computed yet", which is why GetHashCode never
    /// stores 0.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.query.ValueExpr expr;

    private readonly string name;

    /// <summary>
    /// Does no null checks itself; create, setExpr and setName check their argument before calling
    /// it.
    /// </summary>
    private ExprWithName(elmevio.fileformat.types.query.ValueExpr expr, string name) {
      hash = 0;
      this.expr = expr;
      this.name = name;
    }

    public static elmevio.fileformat.types.ufn.ExprWithName create(elmevio.fileformat.types.query.ValueExpr expr, string name) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      schema.runtime.err.SchemaException.ensure(name != null);
      return new ExprWithName(expr, name);
    }

    public virtual elmevio.fileformat.types.query.ValueExpr getExpr() {
      return expr;
    }

    public virtual string getName() {
      return name;
    }

    /// <summary>
    /// Builds a new instance with the new expression and the current name, leaving this instance
    /// unchanged; setName below works the same way for the name.
    /// </summary>
    public virtual elmevio.fileformat.types.ufn.ExprWithName setExpr(elmevio.fileformat.types.query.ValueExpr expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new ExprWithName(expr, name);
    }

    public virtual elmevio.fileformat.types.ufn.ExprWithName setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new ExprWithName(expr, name);
    }

    public override bool Equals(object obj) {
      return obj is ExprWithName && eq((ExprWithName) obj);
    }

    /// <summary>
    /// A null argument is unequal and the same reference is equal; otherwise both fields are
    /// compared.
    /// </summary>
    public virtual bool eq(ExprWithName obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqExpr(this, obj) && eqName(this, obj);
    }

    /// <summary>
    /// Compares expressions with ValueExpr.eq rather than Equals, treating two nulls as equal and
    /// one null as unequal.
    /// </summary>
    private static bool eqExpr(elmevio.fileformat.types.ufn.ExprWithName o1, elmevio.fileformat.types.ufn.ExprWithName o2) {
      elmevio.fileformat.types.query.ValueExpr expr1 = o1.getExpr();
      elmevio.fileformat.types.query.ValueExpr expr2 = o2.getExpr();
      if (expr1 == null) {
        return expr2 == null;
      }
      return expr2 != null && expr1.eq(expr2);
    }

    private static bool eqName(elmevio.fileformat.types.ufn.ExprWithName o1, elmevio.fileformat.types.ufn.ExprWithName o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      // Compares the two names by content through StringImpl.equals.
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    /// <summary>
    /// Produces text of the form {expr=&lt;expression text&gt;, name=&lt;name&gt;}, using the
    /// expression's own string form.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("expr=");
      buffer.append((object) getExpr());
      buffer.append(", ");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH and XORs in each field's hash plus a fixed per-field offset. A result
    /// of 0 is replaced by TYPE_HASH so the cache marker stays distinct. This relies on expr being
    /// non-null, which create guarantees.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= expr.GetHashCode() + -606070971;
        // Hashes the name with StringImpl.hashCode instead of string.GetHashCode.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new ExprWithName.FieldTraverser(this);
    }

    public static ExprWithName.Constr constructor() {
      return new ExprWithName.Constr();
    }

    /// <summary>
    /// Mutable builder state: next counts the fields opened so far, the two ...ConstrOrNull fields
    /// hold the sub-constructor of the field currently being filled, and exprVal and nameVal
    /// receive finished values.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.query.ValueExpr.Constr exprConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr nameConstrOrNull;

      private elmevio.fileformat.types.query.ValueExpr exprVal;

      private string nameVal;

      public Constr() {
        next = 0;
        isDone = false;
        exprConstrOrNull = null;
        nameConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ExprWithName.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after FieldConstr.done() has run; create then re-checks that both collected
      /// values are non-null.
      /// </summary>
      public virtual ExprWithName dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return ExprWithName.create(exprVal, nameVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.ufn.ExprWithName.Constr owner;

        /// <summary>
        /// Finishes the field opened by the previous nextFieldConstr call, whose index is next - 1.
        /// For example, after expr is opened next is 1, so case 0 turns the ValueExpr constructor
        /// into exprVal. An index of -1 means no field has been opened yet.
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
              schema.runtime.err.SchemaException.errN(owner.nameConstrOrNull);
              owner.nameVal = owner.nameConstrOrNull.dispose().asString();
              owner.nameConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the previous field, then opens the sub-constructor for field index next and
        /// advances the counter. This forces the order expr then name, and a third call throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.exprConstrOrNull = elmevio.fileformat.types.query.ValueExpr.constructor();
              result = owner.exprConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.nameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.nameConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Closes the previous field and advances the counter, but always ends by throwing.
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
        /// Allowed once, and only after both fields have been opened (next == 2). It finishes the
        /// name field, so dispose() then finds both values set.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(ExprWithName.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Exposes field 0 as the expression itself and field 1 as the name; any other index throws.
    /// isDefault reports no field as defaulted.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.ufn.ExprWithName obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getExpr();
            break;
          case 1 :
            // Creates a new NameTraverser on each call, which reads the name from obj only when
            // schemaSimpleTrav is asked.
            result = new ExprWithName.FieldTraverser.NameTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(ExprWithName obj) {
        this.obj = obj;
      }

      public class NameTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.ufn.ExprWithName.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getName());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public NameTraverser(ExprWithName.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
