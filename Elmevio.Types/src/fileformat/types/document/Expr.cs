/*
 * Tagged union for an expression in one of four forms: global (VarRef), local (LocalExpr), error
 * (string) and exprWithId (ExprWithId). An int tag from 0 to 3 is stored next to a single non-null
 * payload object, and each factory fixes the tag. Each isX/asX pair tests the tag and casts the
 * payload after checking it. For building, Constr with ChoiceConstr expects exactly one
 * typedVariantConstr call that names the variant, then done, which disposes the nested builder
 * into the matching factory, and finally dispose to get the result. ChoiceTraverser reports the
 * same variant names and payloads for reading.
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
  public class Expr : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "Expr";

    static Expr() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Starting value for GetHashCode, and the replacement value when the computed hash is 0.
    /// </summary>
    private const int TYPE_HASH = 2174485;

    private int hash;

    /// <summary>
    /// 0 global, 1 local, 2 error, 3 exprWithId; it decides which cast the asX methods perform.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// The null check here applies to every factory, so each create method rejects a null payload.
    /// </summary>
    private Expr(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.fileformat.types.document.Expr createGlobal(elmevio.fileformat.types.document.VarRef value) {
      return new Expr(0, value);
    }

    public static elmevio.fileformat.types.document.Expr createLocal(elmevio.fileformat.types.document.LocalExpr value) {
      return new Expr(1, value);
    }

    public static elmevio.fileformat.types.document.Expr createError(string value) {
      return new Expr(2, value);
    }

    public static elmevio.fileformat.types.document.Expr createExprWithId(elmevio.fileformat.types.document.ExprWithId value) {
      return new Expr(3, value);
    }

    public virtual bool isGlobal() {
      return variant == 0;
    }

    /// <summary>
    /// The cast is guarded by SchemaException.ensure on the tag. The other asX methods follow the
    /// same pattern.
    /// </summary>
    public virtual elmevio.fileformat.types.document.VarRef asGlobal() {
      schema.runtime.err.SchemaException.ensure(isGlobal());
      return (elmevio.fileformat.types.document.VarRef) value;
    }

    public virtual bool isLocal() {
      return variant == 1;
    }

    public virtual elmevio.fileformat.types.document.LocalExpr asLocal() {
      schema.runtime.err.SchemaException.ensure(isLocal());
      return (elmevio.fileformat.types.document.LocalExpr) value;
    }

    public virtual bool isError() {
      return variant == 2;
    }

    public virtual string asError() {
      schema.runtime.err.SchemaException.ensure(isError());
      return (string) value;
    }

    public virtual bool isExprWithId() {
      return variant == 3;
    }

    public virtual elmevio.fileformat.types.document.ExprWithId asExprWithId() {
      schema.runtime.err.SchemaException.ensure(isExprWithId());
      return (elmevio.fileformat.types.document.ExprWithId) value;
    }

    /// <summary>
    /// Throws through ocean.common.Err.errM when the tag is none of the four known values.
    /// </summary>
    public virtual void match() {
      if (!isGlobal() && !isLocal() && !isError() && !isExprWithId()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Calls the accessor that matches the current tag and discards its result; an unknown tag
    /// throws.
    /// </summary>
    public virtual void matchUnpack() {
      if (isGlobal()) {
        asGlobal();
      } else if (isLocal()) {
        asLocal();
      } else if (isError()) {
        asError();
      } else if (isExprWithId()) {
        asExprWithId();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Wraps the payload in the variant name; for example, an error variant holding "x" prints
    /// error(x), and a global prints global(...) using the VarRef's ToString.
    /// </summary>
    public override string ToString() {
      string name;
      if (isGlobal()) {
        name = new java.lang.StringBuffer().append("global(").append((object) asGlobal()).append(")").ToString();
      } else if (isLocal()) {
        name = new java.lang.StringBuffer().append("local(").append((object) asLocal()).append(")").ToString();
      } else if (isError()) {
        name = new java.lang.StringBuffer().append("error(").append(asError()).append(")").ToString();
      } else if (isExprWithId()) {
        name = new java.lang.StringBuffer().append("exprWithId(").append((object) asExprWithId()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Tags must be equal first; the payloads are then compared with the stored object's Equals,
    /// which is string equality for the error variant.
    /// </summary>
    public virtual bool eq(Expr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is Expr && eq((Expr) obj);
    }

    /// <summary>
    /// Mixes the tag through variant * (variant - 79) + 1601, then XORs in the payload hash, using
    /// StringImpl.hashCode for strings. Tag values give 1601 for 0, 1523 for 1, 1447 for 2 and 1373
    /// for 3, so equal payloads under different tags start from different bases.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new Expr.ChoiceTraverser(this);
    }

    public static Expr.Constr constructor() {
      return new Expr.Constr();
    }

    /// <summary>
    /// chosen stays -1 until a variant is named, and only the builder for that variant is created.
    /// </summary>
    public class Constr {
      private int chosen;

      private elmevio.fileformat.types.document.VarRef.Constr globalConstr;

      private elmevio.fileformat.types.document.LocalExpr.Constr localConstr;

      private schema.runtime.accessors.constructors.SimpleConstr errorConstr;

      private elmevio.fileformat.types.document.ExprWithId.Constr exprWithIdConstr;

      private elmevio.fileformat.types.document.Expr resultOrNull;

      public Constr() {
        chosen = -1;
        globalConstr = null;
        localConstr = null;
        errorConstr = null;
        exprWithIdConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new Expr.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Returns the Expr that ChoiceConstr.done stored.
      /// </summary>
      public virtual Expr dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.document.Expr.Constr owner;

        /// <summary>
        /// Matches the exact, case-sensitive names global, local, error and exprWithId, and any
        /// other name throws. A second call throws because chosen is no longer -1. The error
        /// variant gets a bare SimpleConstr; the other variants get the untyped form of their own
        /// builder.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "global")) {
            owner.chosen = 0;
            owner.globalConstr = elmevio.fileformat.types.document.VarRef.constructor();
            result = owner.globalConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "local")) {
            owner.chosen = 1;
            owner.localConstr = elmevio.fileformat.types.document.LocalExpr.constructor();
            result = owner.localConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "error")) {
            owner.chosen = 2;
            owner.errorConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.errorConstr;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "exprWithId")) {
            owner.chosen = 3;
            owner.exprWithIdConstr = elmevio.fileformat.types.document.ExprWithId.constructor();
            result = owner.exprWithIdConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Always throws.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Runs once, guarded by resultOrNull being null; it disposes the chosen builder and wraps
        /// its result with the factory for that tag. If no variant was named, chosen is still -1
        /// and the default case throws.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.document.Expr.createGlobal(owner.globalConstr.dispose());
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.document.Expr.createLocal(owner.localConstr.dispose());
              break;
            case 2 :
              owner.resultOrNull = elmevio.fileformat.types.document.Expr.createError(owner.errorConstr.dispose().asString());
              break;
            case 3 :
              owner.resultOrNull = elmevio.fileformat.types.document.Expr.createExprWithId(owner.exprWithIdConstr.dispose());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(Expr.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// The variant names reported here are the same ones ChoiceConstr accepts, so a value read
    /// through this traverser can be fed back into a constructor.
    /// </summary>
    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.document.Expr obj;

      /// <summary>
      /// VarRef, LocalExpr and ExprWithId payloads are returned as they are because they are
      /// traversers themselves; the error string is wrapped in an ErrorTraverser.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isGlobal()) {
          value = obj.asGlobal();
        } else if (obj.isLocal()) {
          value = obj.asLocal();
        } else if (obj.isError()) {
          value = new Expr.ChoiceTraverser.ErrorTraverser(this);
        } else if (obj.isExprWithId()) {
          value = obj.asExprWithId();
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      public override string getVariantName() {
        string name;
        if (obj.isGlobal()) {
          name = "global";
        } else if (obj.isLocal()) {
          name = "local";
        } else if (obj.isError()) {
          name = "error";
        } else if (obj.isExprWithId()) {
          name = "exprWithId";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(Expr obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Exposes the error text as a simple string value, read from the owning Expr when
      /// schemaSimpleTrav is called.
      /// </summary>
      public class ErrorTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.Expr.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.asError());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ErrorTraverser(Expr.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
