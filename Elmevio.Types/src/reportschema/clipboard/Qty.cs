/*
 * Represents a two-valued choice, "one" or "many", and lets a schema runtime read and build it.
 * Each choice is a shared instance picked by an integer tag. ChoiceTraverser reports which choice
 * a value holds. Building goes through Constr: its ChoiceConstr first records a variant name, then
 * done() turns that name into the shared instance, and finally dispose() hands the result back.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;

namespace elmevio.reportschema.clipboard {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Qty : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "Qty";

    static Qty() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    /// <summary>
    /// Mixed into GetHashCode so that equal tags in Qty hash differently from other schema types.
    /// </summary>
    private const int TYPE_HASH = 81558;

    /// <summary>
    /// Tag 0 is "one" and tag 1 is "many". The factories return these same instances on every call.
    /// </summary>
    private static readonly Qty CONST_ONE = new Qty(0);

    private static readonly Qty CONST_MANY = new Qty(1);

    private readonly int variant;

    private Qty(int variant) {
      this.variant = variant;
    }

    public static elmevio.reportschema.clipboard.Qty createOne() {
      return CONST_ONE;
    }

    public static elmevio.reportschema.clipboard.Qty createMany() {
      return CONST_MANY;
    }

    /// <summary>
    /// Fails for any tag other than 0 or 1.
    /// </summary>
    public virtual void match() {
      if (!isOne() && !isMany()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isOne() {
      return variant == 0;
    }

    public virtual bool isMany() {
      return variant == 1;
    }

    public override string ToString() {
      string name;
      if (isOne()) {
        name = "one";
      } else if (isMany()) {
        name = "many";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Compares tags, not references, so any two Qty objects with the same tag are equal. A null
    /// argument gives false.
    /// </summary>
    public virtual bool eq(Qty obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is Qty && eq((Qty) obj);
    }

    public override int GetHashCode() {
      // Operators bind as (variant * (variant - 79) + 1601) ^ TYPE_HASH. With tag 0 this is 1601 ^
      // 81558, and with tag 1 it is (-78 + 1601) = 1523 ^ 81558.
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new Qty.ChoiceTraverser(this);
    }

    public static Qty.Constr constructor() {
      return new Qty.Constr();
    }

    public class Constr {
      /// <summary>
      /// Holds -1 until a variant name is recorded, then 0 or 1 to match Qty's tags.
      /// </summary>
      private int chosen;

      private elmevio.reportschema.clipboard.Qty resultOrNull;

      public Constr() {
        chosen = -1;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new Qty.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Returns what done() stored, which is still null if done() has not run yet.
      /// </summary>
      public virtual Qty dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.reportschema.clipboard.Qty.Constr owner;

        /// <summary>
        /// Neither choice carries a payload, so asking for a typed sub-constructor raises a
        /// SchemaException.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        public override void untypedVariantConstr(string variantName) {
          // Only one name may be recorded per Constr, so a second call fails this check. Names
          // other than "one" and "many" throw.
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "one")) {
            owner.chosen = 0;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "many")) {
            owner.chosen = 1;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        public override void done() {
          // Allows done() to build a result only once. A Constr with no recorded name reaches the
          // default branch and throws.
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.reportschema.clipboard.Qty.createOne();
              break;
            case 1 :
              owner.resultOrNull = elmevio.reportschema.clipboard.Qty.createMany();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(Qty.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.reportschema.clipboard.Qty obj;

      /// <summary>
      /// Returns null because neither choice holds an inner value to traverse.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        return null;
      }

      public override string getVariantName() {
        string name;
        if (obj.isOne()) {
          name = "one";
        } else if (obj.isMany()) {
          name = "many";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(Qty obj) {
        this.obj = obj;
      }
    }
  }
}
