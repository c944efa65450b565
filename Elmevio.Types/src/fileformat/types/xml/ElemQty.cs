/*
 * Models a three-way choice named one, oneOrNone and many. The constructor is private and only the
 * three shared instances built at class load exist, so the factories return those. The variant
 * number 0, 1 or 2 drives the is-tests, ToString, equality and hashing. ChoiceTraverser reports
 * the chosen name to the schema runtime, and Constr with ChoiceConstr rebuilds a value from that
 * name, handing back the same shared instance.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.fileformat.types.xml {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ElemQty : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ElemQty";

    static ElemQty() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 1797255;

    /// <summary>
    /// Shared instances; the number passed in is the variant index that the is-tests check and that
    /// ChoiceConstr stores in chosen for the same name.
    /// </summary>
    private static readonly ElemQty CONST_ONE = new ElemQty(0);

    private static readonly ElemQty CONST_ONEORNONE = new ElemQty(1);

    private static readonly ElemQty CONST_MANY = new ElemQty(2);

    private readonly int variant;

    private ElemQty(int variant) {
      this.variant = variant;
    }

    public static elmevio.fileformat.types.xml.ElemQty createOne() {
      return CONST_ONE;
    }

    public static elmevio.fileformat.types.xml.ElemQty createOneOrNone() {
      return CONST_ONEORNONE;
    }

    public static elmevio.fileformat.types.xml.ElemQty createMany() {
      return CONST_MANY;
    }

    /// <summary>
    /// Throws when the variant is outside 0 to 2; each of the three shared instances passes.
    /// </summary>
    public virtual void match() {
      if (!isOne() && !isOneOrNone() && !isMany()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isOne() {
      return variant == 0;
    }

    public virtual bool isOneOrNone() {
      return variant == 1;
    }

    public virtual bool isMany() {
      return variant == 2;
    }

    public override string ToString() {
      string name;
      if (isOne()) {
        name = "one";
      } else if (isOneOrNone()) {
        name = "oneOrNone";
      } else if (isMany()) {
        name = "many";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(ElemQty obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is ElemQty && eq((ElemQty) obj);
    }

    /// <summary>
    /// Addition binds tighter than XOR, so this is (v*(v-79)+1601) ^ TYPE_HASH. Variant 0 gives
    /// 1601, 1 gives 1523 and 2 gives 1447 before the XOR, so the three hashes differ.
    /// </summary>
    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new ElemQty.ChoiceTraverser(this);
    }

    public static ElemQty.Constr constructor() {
      return new ElemQty.Constr();
    }

    public class Constr {
      /// <summary>
      /// Index of the chosen variant, -1 until a name is given.
      /// </summary>
      private int chosen;

      private elmevio.fileformat.types.xml.ElemQty resultOrNull;

      public Constr() {
        chosen = -1;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ElemQty.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Returns the shared instance set by ChoiceConstr.done; the errN check covers a call made
      /// before done.
      /// </summary>
      public virtual ElemQty dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.xml.ElemQty.Constr owner;

        /// <summary>
        /// No variant carries a value, so a typed variant is never accepted.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Maps a name to its variant index, so oneOrNone sets 1. Only one name may be given, and
        /// any other name throws.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "one")) {
            owner.chosen = 0;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "oneOrNone")) {
            owner.chosen = 1;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "many")) {
            owner.chosen = 2;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Turns the chosen index into its shared instance. It fails when done has already run, or
        /// when no name was given, because -1 falls to the default case.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.xml.ElemQty.createOne();
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.xml.ElemQty.createOneOrNone();
              break;
            case 2 :
              owner.resultOrNull = elmevio.fileformat.types.xml.ElemQty.createMany();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(ElemQty.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.xml.ElemQty obj;

      /// <summary>
      /// Variants carry no value, so there is nothing below the name to traverse.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        return null;
      }

      /// <summary>
      /// Gives the same names that ChoiceConstr accepts, so a traversed value can be rebuilt from
      /// its name.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isOne()) {
          name = "one";
        } else if (obj.isOneOrNone()) {
          name = "oneOrNone";
        } else if (obj.isMany()) {
          name = "many";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(ElemQty obj) {
        this.obj = obj;
      }
    }
  }
}
