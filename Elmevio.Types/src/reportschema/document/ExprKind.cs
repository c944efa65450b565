/*
 * Holds an immutable tagged value saying where an expression comes from. The cases are global,
 * holding an RSQueryVarRef; local, holding a NewLocalExpr; and error, holding a message string.
 * Every case carries a payload, so construction always takes the typed path of ChoiceConstr, and
 * done then wraps the disposed nested result. For traversal, ChoiceTraverser returns the object
 * payloads directly and wraps the error string in ErrorTraverser so it appears as a simple string
 * value.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  /// <summary>
  /// Immutable variant with three cases, each built through a factory that requires a non-null
  /// payload.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ExprKind : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ExprKind";

    static ExprKind() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    private const int TYPE_HASH = -1859794103;

    private int hash;

    /// <summary>
    /// Case tag: 0 global, 1 local, 2 error. The factories, the is methods and ChoiceConstr must
    /// agree on these numbers.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// Single constructor used by all factories; the ensure means value is never null, so unlike
    /// ExprFormatKind no case lacks a payload.
    /// </summary>
    private ExprKind(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.reportschema.document.ExprKind createGlobal(elmevio.odl.intf.types.query.RSQueryVarRef value) {
      return new ExprKind(0, value);
    }

    public static elmevio.reportschema.document.ExprKind createLocal(elmevio.reportschema.document.NewLocalExpr value) {
      return new ExprKind(1, value);
    }

    public static elmevio.reportschema.document.ExprKind createError(string value) {
      return new ExprKind(2, value);
    }

    /// <summary>
    /// Builds the NewLocalExpr from text and kind, then wraps it as the local case, tag 1.
    /// </summary>
    public static elmevio.reportschema.document.ExprKind mkLocal(string text, elmevio.reportschema.document.NewLocalExprKind kind) {
      return createLocal(elmevio.reportschema.document.NewLocalExpr.create(text, kind));
    }

    public virtual bool isGlobal() {
      return variant == 0;
    }

    public virtual elmevio.odl.intf.types.query.RSQueryVarRef asGlobal() {
      schema.runtime.err.SchemaException.ensure(isGlobal());
      return (elmevio.odl.intf.types.query.RSQueryVarRef) value;
    }

    public virtual bool isLocal() {
      return variant == 1;
    }

    public virtual elmevio.reportschema.document.NewLocalExpr asLocal() {
      schema.runtime.err.SchemaException.ensure(isLocal());
      return (elmevio.reportschema.document.NewLocalExpr) value;
    }

    public virtual bool isError() {
      return variant == 2;
    }

    /// <summary>
    /// The error case holds a plain string, checked by ensure on the tag before the cast.
    /// </summary>
    public virtual string asError() {
      schema.runtime.err.SchemaException.ensure(isError());
      return (string) value;
    }

    public virtual void match() {
      if (!isGlobal() && !isLocal() && !isError()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Runs the accessor of the current case for its tag check and discards the result; a tag
    /// outside 0 to 2 throws through Err.errM.
    /// </summary>
    public virtual void matchUnpack() {
      if (isGlobal()) {
        asGlobal();
      } else if (isLocal()) {
        asLocal();
      } else if (isError()) {
        asError();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// For example, an error case with message m prints as error(m), and the other cases print the
    /// payload's own string inside global(...) or local(...).
    /// </summary>
    public override string ToString() {
      string name;
      if (isGlobal()) {
        name = new java.lang.StringBuffer().append("global(").append((object) asGlobal()).append(")").ToString();
      } else if (isLocal()) {
        name = new java.lang.StringBuffer().append("local(").append((object) asLocal()).append(")").ToString();
      } else if (isError()) {
        name = new java.lang.StringBuffer().append("error(").append(asError()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Equal when tags match and Equals holds on the payloads; the error case thus compares message
    /// strings. A null argument gives false.
    /// </summary>
    public virtual bool eq(ExprKind obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is ExprKind && eq((ExprKind) obj);
    }

    /// <summary>
    /// Worked example: tag 2 gives 2 * (2 - 79) + 1601 = 1447, XORed with the message's
    /// StringImpl.hashCode. Object payloads use their own GetHashCode. A result of 0 is replaced by
    /// TYPE_HASH so the cache stays filled.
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
      return new ExprKind.ChoiceTraverser(this);
    }

    public static ExprKind.Constr constructor() {
      return new ExprKind.Constr();
    }

    /// <summary>
    /// Builder that records one chosen case and its nested constructor; for error the nested
    /// builder is a SimpleConstr whose disposed value is read as a string.
    /// </summary>
    public class Constr {
      private int chosen;

      private elmevio.odl.intf.types.query.RSQueryVarRef.Constr globalConstr;

      private elmevio.reportschema.document.NewLocalExpr.Constr localConstr;

      private schema.runtime.accessors.constructors.SimpleConstr errorConstr;

      private elmevio.reportschema.document.ExprKind resultOrNull;

      public Constr() {
        chosen = -1;
        globalConstr = null;
        localConstr = null;
        errorConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ExprKind.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// resultOrNull is set only by ChoiceConstr.done, so done has to run first; the field goes
      /// through errN before it is returned.
      /// </summary>
      public virtual ExprKind dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.reportschema.document.ExprKind.Constr owner;

        /// <summary>
        /// Picks the case by name and returns the nested builder for the caller to fill. Error
        /// returns the SimpleConstr itself rather than an asUntyped view. The ensure on chosen
        /// allows one pick per builder, and unknown names throw.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "global")) {
            owner.chosen = 0;
            owner.globalConstr = elmevio.odl.intf.types.query.RSQueryVarRef.constructor();
            result = owner.globalConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "local")) {
            owner.chosen = 1;
            owner.localConstr = elmevio.reportschema.document.NewLocalExpr.constructor();
            result = owner.localConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "error")) {
            owner.chosen = 2;
            owner.errorConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.errorConstr;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Always throws, because no case of this type lacks a payload.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// The ensure blocks a second done; if no case was picked, chosen is still -1, the default
        /// case is reached and it throws.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.reportschema.document.ExprKind.createGlobal(owner.globalConstr.dispose());
              break;
            case 1 :
              owner.resultOrNull = elmevio.reportschema.document.ExprKind.createLocal(owner.localConstr.dispose());
              break;
            case 2 :
              // The message comes from asString on the disposed simple value, which must therefore
              // hold a string.
              owner.resultOrNull = elmevio.reportschema.document.ExprKind.createError(owner.errorConstr.dispose().asString());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(ExprKind.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.reportschema.document.ExprKind obj;

      /// <summary>
      /// Global and local payloads are themselves SchemaTraversers and are returned as they are.
      /// The error string is not, so a new ErrorTraverser wraps it.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isGlobal()) {
          value = obj.asGlobal();
        } else if (obj.isLocal()) {
          value = obj.asLocal();
        } else if (obj.isError()) {
          // Passes this traverser along so ErrorTraverser can read the message from the same
          // ExprKind.
          value = new ExprKind.ChoiceTraverser.ErrorTraverser(this);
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
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(ExprKind obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Reports the error message as a simple string value by reading asError from the traversed
      /// ExprKind each time it is asked.
      /// </summary>
      public class ErrorTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.reportschema.document.ExprKind.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.asError());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ErrorTraverser(ExprKind.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
