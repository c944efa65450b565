/*
 * Represents a choice between a named parameter (variant 0, holding a string) and a local
 * reference (variant 1, holding a LocalEnvRef), stored as an int tag plus an untyped value. The
 * factory methods set the tag, and each isX/asX pair tests it and casts the value; asX fails on
 * the other variant. ChoiceTraverser exposes the chosen variant to the schema runtime by name.
 * Constr, with ChoiceConstr, rebuilds an instance from a variant name and a sub-constructor.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EnvRefKind : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "EnvRefKind";

    static EnvRefKind() {
      SCHEMA = elmevio.odl.intf.types.query.MetaSchemaQuery.SCHEMA;
    }

    private const int TYPE_HASH = 316103994;

    private int hash;

    /// <summary>
    /// 0 for param, 1 for local; the runtime type of value follows from it.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// Rejects a null payload, so createParam(null) and createLocal(null) fail here.
    /// </summary>
    private EnvRefKind(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.query.EnvRefKind createParam(string value) {
      return new EnvRefKind(0, value);
    }

    public static elmevio.odl.intf.types.query.EnvRefKind createLocal(elmevio.odl.intf.types.query.LocalEnvRef value) {
      return new EnvRefKind(1, value);
    }

    /// <summary>
    /// Builds the LocalEnvRef from its two indices and wraps it as the local variant.
    /// </summary>
    public static elmevio.odl.intf.types.query.EnvRefKind mkLocal(int stackIx, int itemIx) {
      return createLocal(elmevio.odl.intf.types.query.LocalEnvRef.create(stackIx, itemIx));
    }

    public virtual bool isParam() {
      return variant == 0;
    }

    public virtual string asParam() {
      schema.runtime.err.SchemaException.ensure(isParam());
      return (string) value;
    }

    public virtual bool isLocal() {
      return variant == 1;
    }

    public virtual elmevio.odl.intf.types.query.LocalEnvRef asLocal() {
      schema.runtime.err.SchemaException.ensure(isLocal());
      return (elmevio.odl.intf.types.query.LocalEnvRef) value;
    }

    /// <summary>
    /// Throws via Err.errM when the tag is neither known variant. matchUnpack does the same, after
    /// casting the payload of whichever variant matches.
    /// </summary>
    public virtual void match() {
      if (!isParam() && !isLocal()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isParam()) {
        asParam();
      } else if (isLocal()) {
        asLocal();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Produces "param(name)" or "local(...)", using the payload's own text.
    /// </summary>
    public override string ToString() {
      string name;
      if (isParam()) {
        name = new java.lang.StringBuffer().append("param(").append(asParam()).append(")").ToString();
      } else if (isLocal()) {
        name = new java.lang.StringBuffer().append("local(").append((object) asLocal()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Equal only when the tags match and the payloads are equal by Equals, so a param never equals
    /// a local.
    /// </summary>
    public virtual bool eq(EnvRefKind obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is EnvRefKind && eq((EnvRefKind) obj);
    }

    /// <summary>
    /// The tag term gives 1601 for variant 0 and 1 * (1 - 79) + 1601 = 1523 for variant 1. A string
    /// payload is hashed with the StringImpl string hash, any other payload with its own
    /// GetHashCode, and the result is XORed in. A zero result is stored as TYPE_HASH so the cache
    /// check on zero stays meaningful.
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
      return new EnvRefKind.ChoiceTraverser(this);
    }

    public static EnvRefKind.Constr constructor() {
      return new EnvRefKind.Constr();
    }

    /// <summary>
    /// Builder used in this order: asUntyped, then typedVariantConstr with the variant name, fill
    /// in the returned sub-constructor, then done, then dispose.
    /// </summary>
    public class Constr {
      /// <summary>
      /// -1 until a variant is chosen, then 0 or 1 like the tag of the value being built.
      /// </summary>
      private int chosen;

      private schema.runtime.accessors.constructors.SimpleConstr paramConstr;

      private elmevio.odl.intf.types.query.LocalEnvRef.Constr localConstr;

      private elmevio.odl.intf.types.query.EnvRefKind resultOrNull;

      public Constr() {
        chosen = -1;
        paramConstr = null;
        localConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new EnvRefKind.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Fails unless done has stored a result.
      /// </summary>
      public virtual EnvRefKind dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.odl.intf.types.query.EnvRefKind.Constr owner;

        /// <summary>
        /// Only one variant may be chosen per builder. "param" hands out a SimpleConstr for the
        /// string and "local" a LocalEnvRef constructor. Names are compared exactly, and any other
        /// name fails.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "param")) {
            owner.chosen = 0;
            owner.paramConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.paramConstr;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "local")) {
            owner.chosen = 1;
            owner.localConstr = elmevio.odl.intf.types.query.LocalEnvRef.constructor();
            result = owner.localConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Both variants carry a payload, so choosing a variant without a value is always rejected.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Disposes the chosen sub-constructor and wraps its result with the matching factory.
        /// Fails if done has already run or no variant was chosen.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.odl.intf.types.query.EnvRefKind.createParam(owner.paramConstr.dispose().asString());
              break;
            case 1 :
              owner.resultOrNull = elmevio.odl.intf.types.query.EnvRefKind.createLocal(owner.localConstr.dispose());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(EnvRefKind.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.odl.intf.types.query.EnvRefKind obj;

      /// <summary>
      /// For param, the string is wrapped in a ParamTraverser that presents it as a simple string
      /// value. For local, the LocalEnvRef is returned directly as its own traverser.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isParam()) {
          value = new EnvRefKind.ChoiceTraverser.ParamTraverser(this);
        } else if (obj.isLocal()) {
          value = obj.asLocal();
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// Returns the same names that typedVariantConstr accepts, so a variant read by traversal can
      /// be rebuilt by name.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isParam()) {
          name = "param";
        } else if (obj.isLocal()) {
          name = "local";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(EnvRefKind obj) {
        this.obj = obj;
      }

      public class ParamTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.query.EnvRefKind.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.asParam());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ParamTraverser(EnvRefKind.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
