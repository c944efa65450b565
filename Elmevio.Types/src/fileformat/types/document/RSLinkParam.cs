/*
 * Holds an immutable record of three required fields: a parameter name, an id and an
 * RSLinkParamExpr. Create and each setter pass their arguments through an ensure that they are not
 * null, and setters return a new instance. Equality compares field by field, and the hash is
 * computed once and cached. FieldTraverser exposes the fields by index 0 to 2. Constr rebuilds an
 * instance through FieldConstr, which hands out one sub-constructor per field in that order and
 * collects each value when the next field starts or done runs. Dispose then passes the three
 * values to create.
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
  public class RSLinkParam : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSLinkParam";

    static RSLinkParam() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -86609038;

    /// <summary>
    /// Lazy GetHashCode cache. Zero means not computed, and GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly string paramName;

    private readonly string id;

    private readonly elmevio.fileformat.types.document.RSLinkParamExpr expr;

    /// <summary>
    /// Does no checks itself. Create ensures all three arguments, and each setter ensures the one
    /// it replaces while the other two come from an existing instance.
    /// </summary>
    private RSLinkParam(string paramName, string id, elmevio.fileformat.types.document.RSLinkParamExpr expr) {
      hash = 0;
      this.paramName = paramName;
      this.id = id;
      this.expr = expr;
    }

    public static elmevio.fileformat.types.document.RSLinkParam create(string paramName, string id, elmevio.fileformat.types.document.RSLinkParamExpr expr) {
      schema.runtime.err.SchemaException.ensure(paramName != null);
      schema.runtime.err.SchemaException.ensure(id != null);
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new RSLinkParam(paramName, id, expr);
    }

    public virtual string getParamName() {
      return paramName;
    }

    public virtual string getId() {
      return id;
    }

    public virtual elmevio.fileformat.types.document.RSLinkParamExpr getExpr() {
      return expr;
    }

    /// <summary>
    /// Returns a copy with paramName replaced; this instance and its cached hash stay as they are.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSLinkParam setParamName(string paramName) {
      schema.runtime.err.SchemaException.ensure(paramName != null);
      return new RSLinkParam(paramName, id, expr);
    }

    public virtual elmevio.fileformat.types.document.RSLinkParam setId(string id) {
      schema.runtime.err.SchemaException.ensure(id != null);
      return new RSLinkParam(paramName, id, expr);
    }

    public virtual elmevio.fileformat.types.document.RSLinkParam setExpr(elmevio.fileformat.types.document.RSLinkParamExpr expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new RSLinkParam(paramName, id, expr);
    }

    public override bool Equals(object obj) {
      return obj is RSLinkParam && eq((RSLinkParam) obj);
    }

    /// <summary>
    /// The identity check skips field comparisons. Otherwise every field must match, strings by
    /// StringImpl.equals and the expression by its own eq.
    /// </summary>
    public virtual bool eq(RSLinkParam obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqParamName(this, obj) && eqId(this, obj) && eqExpr(this, obj);
    }

    /// <summary>
    /// Two null names count as equal and null against non-null as unequal, so no null is
    /// dereferenced.
    /// </summary>
    private static bool eqParamName(elmevio.fileformat.types.document.RSLinkParam o1, elmevio.fileformat.types.document.RSLinkParam o2) {
      string paramName1 = o1.getParamName();
      string paramName2 = o2.getParamName();
      if (paramName1 == null) {
        return paramName2 == null;
      }
      return paramName2 != null && com.ms.vjsharp.lang.StringImpl.equals(paramName1, (object) paramName2);
    }

    private static bool eqId(elmevio.fileformat.types.document.RSLinkParam o1, elmevio.fileformat.types.document.RSLinkParam o2) {
      string id1 = o1.getId();
      string id2 = o2.getId();
      if (id1 == null) {
        return id2 == null;
      }
      return id2 != null && com.ms.vjsharp.lang.StringImpl.equals(id1, (object) id2);
    }

    private static bool eqExpr(elmevio.fileformat.types.document.RSLinkParam o1, elmevio.fileformat.types.document.RSLinkParam o2) {
      elmevio.fileformat.types.document.RSLinkParamExpr expr1 = o1.getExpr();
      elmevio.fileformat.types.document.RSLinkParamExpr expr2 = o2.getExpr();
      if (expr1 == null) {
        return expr2 == null;
      }
      return expr2 != null && expr1.eq(expr2);
    }

    /// <summary>
    /// Produces text such as {paramName=p, id=i, expr=…}, where expr uses the RSLinkParamExpr's own
    /// ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("paramName=");
      buffer.append(getParamName());
      buffer.append(", ");
      buffer.append("id=");
      buffer.append(getId());
      buffer.append(", ");
      buffer.append("expr=");
      buffer.append((object) getExpr());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH and XORs in each field's hash plus a fixed per-field constant. The
    /// fields are read without null checks, resting on the ensures in create and the setters. The
    /// result is computed once; a 0 becomes TYPE_HASH so the cache does not stay at its unset
    /// marker.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(paramName) + -1577489048;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(id) + -1345880469;
        h ^= expr.GetHashCode() + -606070971;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSLinkParam.FieldTraverser(this);
    }

    public static RSLinkParam.Constr constructor() {
      return new RSLinkParam.Constr();
    }

    /// <summary>
    /// Collects field values while the schema runtime builds an RSLinkParam. Next is the index of
    /// the field to start, isDone marks a finished build, the OrNull fields hold the
    /// sub-constructor in progress, and the Val fields hold finished values.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr paramNameConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr idConstrOrNull;

      private elmevio.fileformat.types.document.RSLinkParamExpr.Constr exprConstrOrNull;

      private string paramNameVal;

      private string idVal;

      private elmevio.fileformat.types.document.RSLinkParamExpr exprVal;

      public Constr() {
        next = 0;
        isDone = false;
        paramNameConstrOrNull = null;
        idConstrOrNull = null;
        exprConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSLinkParam.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Requires done to have run; create then checks all three values against null again.
      /// </summary>
      public virtual RSLinkParam dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSLinkParam.create(paramNameVal, idVal, exprVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.RSLinkParam.Constr owner;

        /// <summary>
        /// Finishes the field started last, at index next - 1: it disposes that sub-constructor,
        /// stores its value and clears the reference. With next at 0 nothing has started, so case
        /// -1 does nothing. After paramName and id have been started, next is 2 and this stores
        /// idVal.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.paramNameConstrOrNull);
              owner.paramNameVal = owner.paramNameConstrOrNull.dispose().asString();
              owner.paramNameConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.idConstrOrNull);
              owner.idVal = owner.idConstrOrNull.dispose().asString();
              owner.idConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.exprConstrOrNull);
              owner.exprVal = owner.exprConstrOrNull.dispose();
              owner.exprConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Fields must be requested in order: the previous field is finished first, then next
        /// advances. A fourth call reaches index 3 and throws. String fields use a SimpleConstr and
        /// expr uses RSLinkParamExpr's own constructor.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.paramNameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.paramNameConstrOrNull;
              break;
            case 1 :
              owner.idConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.idConstrOrNull;
              break;
            case 2 :
              owner.exprConstrOrNull = elmevio.fileformat.types.document.RSLinkParamExpr.constructor();
              result = owner.exprConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// No field is optional, so this finishes the previous field, advances next and then always
        /// throws.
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
        /// Runs once, and only after all three fields have been started (next == 3). It finishes
        /// expr, which no later nextFieldConstr call would dispose.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 3);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSLinkParam.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.RSLinkParam obj;

      /// <summary>
      /// The string fields are wrapped in small traversers that read from obj on demand, while expr
      /// is returned directly as its own traverser. Indices outside 0 to 2 throw.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new RSLinkParam.FieldTraverser.ParamNameTraverser(this);
            break;
          case 1 :
            result = new RSLinkParam.FieldTraverser.IdTraverser(this);
            break;
          case 2 :
            result = obj.getExpr();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field has a default, so none is reported as default.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSLinkParam obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Reads paramName from the traversed object when schemaSimpleTrav is called and hands it to
      /// the runtime as a string SimpleVal.
      /// </summary>
      public class ParamNameTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSLinkParam.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getParamName());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ParamNameTraverser(RSLinkParam.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class IdTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSLinkParam.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getId());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public IdTraverser(RSLinkParam.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
