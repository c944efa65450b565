/*
 * Holds an immutable two-way choice for a query value. It is either a ForExpr tree (variant 0,
 * named "forExpr") or a plain string reference (variant 1, named "ref"), and the payload is kept
 * in one untyped field whose variant number decides how it is read back. Values come from
 * createForExpr or createRef, or are built step by step by the schema runtime through
 * constructor(), asUntyped(), typedVariantConstr and done, after which Constr.dispose hands out
 * the result. ChoiceTraverser reports the same variant names that the builder accepts, so a value
 * walked through schemaVariantTrav can be rebuilt through the constructor path. Equality and the
 * cached hash depend on the variant number together with the payload.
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
  public class ForExprVal : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ForExprVal";

    /// <summary>
    /// SCHEMA is taken from MetaSchemaQuery.SCHEMA when the type is first initialised, so this type
    /// shares that schema object instead of holding one of its own.
    /// </summary>
    static ForExprVal() {
      SCHEMA = elmevio.odl.intf.types.query.MetaSchemaQuery.SCHEMA;
    }

    private const int TYPE_HASH = 1832515587;

    /// <summary>
    /// Cached hash code, where 0 means not yet computed; for that reason GetHashCode never stores
    /// 0.
    /// </summary>
    private int hash;

    /// <summary>
    /// 0 for a ForExpr payload and 1 for a string reference; in the code here only the two factory
    /// methods choose it.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// Every instance needs a non-null payload, checked here with SchemaException.ensure, so the
    /// accessors can cast value without a null test.
    /// </summary>
    private ForExprVal(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.query.ForExprVal createForExpr(elmevio.odl.intf.types.query.ForExpr value) {
      return new ForExprVal(0, value);
    }

    public static elmevio.odl.intf.types.query.ForExprVal createRef(string value) {
      return new ForExprVal(1, value);
    }

    public virtual bool isForExpr() {
      return variant == 0;
    }

    /// <summary>
    /// The cast relies on ensure first requiring variant 0, which only createForExpr sets, so value
    /// is then the ForExpr passed there.
    /// </summary>
    public virtual elmevio.odl.intf.types.query.ForExpr asForExpr() {
      schema.runtime.err.SchemaException.ensure(isForExpr());
      return (elmevio.odl.intf.types.query.ForExpr) value;
    }

    public virtual bool isRef() {
      return variant == 1;
    }

    public virtual string asRef() {
      schema.runtime.err.SchemaException.ensure(isRef());
      return (string) value;
    }

    /// <summary>
    /// Passes for either known variant and otherwise throws the error that ocean.common.Err.errM
    /// builds from this instance.
    /// </summary>
    public virtual void match() {
      if (!isForExpr() && !isRef()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Calls the accessor of the current variant only for its variant check and discards the
    /// payload.
    /// </summary>
    public virtual void matchUnpack() {
      if (isForExpr()) {
        asForExpr();
      } else if (isRef()) {
        asRef();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Produces text such as ref(x) or forExpr(...), where the inner part comes from the payload's
    /// own ToString.
    /// </summary>
    public override string ToString() {
      string name;
      if (isForExpr()) {
        name = new java.lang.StringBuffer().append("forExpr(").append((object) asForExpr()).append(")").ToString();
      } else if (isRef()) {
        name = new java.lang.StringBuffer().append("ref(").append(asRef()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(ForExprVal obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Both variant and payload must match, so a ForExpr value never equals a ref value even if
      // the two print alike.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is ForExprVal && eq((ForExprVal) obj);
    }

    /// <summary>
    /// The seed variant*(variant-79)+1601 is 1601 for variant 0 and 1*(-78)+1601 = 1523 for variant
    /// 1, so the two variants start from different bases before the payload hash is XORed in.
    /// String payloads are hashed with StringImpl.hashCode. A result of 0 is replaced by TYPE_HASH
    /// so that hash == 0 keeps meaning not computed.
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

    /// <summary>
    /// Each call returns a new traverser bound to this value.
    /// </summary>
    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new ForExprVal.ChoiceTraverser(this);
    }

    public static ForExprVal.Constr constructor() {
      return new ForExprVal.Constr();
    }

    /// <summary>
    /// Builder driven by the schema runtime. chosen starts at -1 (no variant yet), one sub-builder
    /// is created for the chosen variant, and resultOrNull stays null until ChoiceConstr.done
    /// builds the value.
    /// </summary>
    public class Constr {
      private int chosen;

      private elmevio.odl.intf.types.query.ForExpr.Constr forExprConstr;

      private schema.runtime.accessors.constructors.SimpleConstr refConstr;

      private elmevio.odl.intf.types.query.ForExprVal resultOrNull;

      public Constr() {
        chosen = -1;
        forExprConstr = null;
        refConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ForExprVal.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Hands out the value stored by ChoiceConstr.done after passing resultOrNull to
      /// SchemaException.errN; before done it is still null.
      /// </summary>
      public virtual ForExprVal dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.odl.intf.types.query.ForExprVal.Constr owner;

        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          // Only one variant may be picked per builder, because a second call finds chosen no
          // longer -1. "forExpr" creates a ForExpr builder and "ref" creates a SimpleConstr for
          // the string. Any other name throws.
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "forExpr")) {
            owner.chosen = 0;
            owner.forExprConstr = elmevio.odl.intf.types.query.ForExpr.constructor();
            result = owner.forExprConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "ref")) {
            owner.chosen = 1;
            owner.refConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.refConstr;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Both variants carry a payload, so naming a variant without a value throws every time.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Must follow typedVariantConstr and may run only once, as resultOrNull must still be
        /// null. The chosen sub-builder is disposed (for ref, read out with asString) and wrapped
        /// by the matching factory. If no variant was chosen, the default branch throws.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.odl.intf.types.query.ForExprVal.createForExpr(owner.forExprConstr.dispose());
              break;
            case 1 :
              owner.resultOrNull = elmevio.odl.intf.types.query.ForExprVal.createRef(owner.refConstr.dispose().asString());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(ForExprVal.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.odl.intf.types.query.ForExprVal obj;

      /// <summary>
      /// A ForExpr payload is itself a SchemaTraverser and is returned as it is. A string has no
      /// traverser, so it is wrapped in RefTraverser.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isForExpr()) {
          value = obj.asForExpr();
        } else if (obj.isRef()) {
          value = new ForExprVal.ChoiceTraverser.RefTraverser(this);
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// These names are the ones typedVariantConstr accepts, so a walked value can be rebuilt
      /// under the same variant.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isForExpr()) {
          name = "forExpr";
        } else if (obj.isRef()) {
          name = "ref";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(ForExprVal obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Exposes the ref string as a simple schema value and reads it from the owning traverser's
      /// object on each schemaSimpleTrav call.
      /// </summary>
      public class RefTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.query.ForExprVal.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.asRef());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public RefTraverser(ForExprVal.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
