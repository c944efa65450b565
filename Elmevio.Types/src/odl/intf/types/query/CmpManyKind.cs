/*
 * Two-valued schema variant, all or any, with no payload, built the same way as CmpExprKind. Two
 * shared instances are picked by an integer variant, a ChoiceTraverser reports the name, and a
 * Constr/ChoiceConstr pair maps the name back to the instance. The strings "all" and "any" appear
 * in ToString, getVariantName and untypedVariantConstr, and they must match for a traversal to
 * rebuild the same value.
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
  public class CmpManyKind : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "CmpManyKind";

    /// <summary>
    /// SCHEMA is the shared MetaSchemaQuery.SCHEMA, the same object CmpExprKind and CmpManyExpr
    /// expose.
    /// </summary>
    static CmpManyKind() {
      SCHEMA = elmevio.odl.intf.types.query.MetaSchemaQuery.SCHEMA;
    }

    private const int TYPE_HASH = -443984423;

    private static readonly CmpManyKind CONST_ALL = new CmpManyKind(0);

    private static readonly CmpManyKind CONST_ANY = new CmpManyKind(1);

    /// <summary>
    /// 0 means all and 1 means any. isAll, isAny and ChoiceConstr.done all rely on this numbering.
    /// </summary>
    private readonly int variant;

    private CmpManyKind(int variant) {
      this.variant = variant;
    }

    public static elmevio.odl.intf.types.query.CmpManyKind createAll() {
      return CONST_ALL;
    }

    public static elmevio.odl.intf.types.query.CmpManyKind createAny() {
      return CONST_ANY;
    }

    /// <summary>
    /// Throws through Err.errM unless the variant is one of the two known values.
    /// </summary>
    public virtual void match() {
      if (!isAll() && !isAny()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isAll() {
      return variant == 0;
    }

    public virtual bool isAny() {
      return variant == 1;
    }

    public override string ToString() {
      string name;
      if (isAll()) {
        name = "all";
      } else if (isAny()) {
        name = "any";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Singletons make the integer comparison enough; a null argument gives false.
    /// </summary>
    public virtual bool eq(CmpManyKind obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is CmpManyKind && eq((CmpManyKind) obj);
    }

    /// <summary>
    /// Evaluates as (variant * (variant - 79) + 1601) ^ TYPE_HASH. So all gives 1601 ^ TYPE_HASH,
    /// and any gives 1 * -78 + 1601 = 1523, then XOR with TYPE_HASH.
    /// </summary>
    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new CmpManyKind.ChoiceTraverser(this);
    }

    public static CmpManyKind.Constr constructor() {
      return new CmpManyKind.Constr();
    }

    /// <summary>
    /// Calls must come in this order: asUntyped, then untypedVariantConstr with "all" or "any",
    /// then done, then dispose.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Holds -1 until a name has been chosen.
      /// </summary>
      private int chosen;

      private elmevio.odl.intf.types.query.CmpManyKind resultOrNull;

      public Constr() {
        chosen = -1;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new CmpManyKind.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// errN fails when done has not yet stored a result.
      /// </summary>
      public virtual CmpManyKind dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.odl.intf.types.query.CmpManyKind.Constr owner;

        /// <summary>
        /// Always throws, because neither variant carries a value.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        public override void untypedVariantConstr(string variantName) {
          // This check refuses a second name on the same constructor, and an unrecognized name
          // throws in the final branch.
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "all")) {
            owner.chosen = 0;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "any")) {
            owner.chosen = 1;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        public override void done() {
          // done may run only once. If no name was picked, chosen is still -1 and the default
          // branch throws.
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.odl.intf.types.query.CmpManyKind.createAll();
              break;
            case 1 :
              owner.resultOrNull = elmevio.odl.intf.types.query.CmpManyKind.createAny();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(CmpManyKind.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.odl.intf.types.query.CmpManyKind obj;

      /// <summary>
      /// Returns null because neither variant has a payload.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        return null;
      }

      public override string getVariantName() {
        string name;
        if (obj.isAll()) {
          name = "all";
        } else if (obj.isAny()) {
          name = "any";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(CmpManyKind obj) {
        this.obj = obj;
      }
    }
  }
}
