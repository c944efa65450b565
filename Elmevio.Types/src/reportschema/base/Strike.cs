/*
 * Holds a three-case choice, none, single or double, as one of three shared immutable objects told
 * apart by codes 0, 1 and 2. Callers test the case with the is predicates, and equality and
 * hashing depend only on that code. ChoiceTraverser exposes the case by name to schema traversal,
 * and the nested Constr rebuilds a value from such a name, returning the same shared object.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.reportschema.@base {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Strike : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "Strike";

    static Strike() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    /// <summary>
    /// XORed into GetHashCode so Strike and the other choice types here hash differently for the
    /// same code.
    /// </summary>
    private const int TYPE_HASH = -1808118830;

    private static readonly Strike CONST_NONE = new Strike(0);

    private static readonly Strike CONST_SINGLE = new Strike(1);

    private static readonly Strike CONST_DOUBLE = new Strike(2);

    private readonly int variant;

    private Strike(int variant) {
      this.variant = variant;
    }

    /// <summary>
    /// Alias of the none instance. Static fields initialize in textual order, so it must stay below
    /// CONST_NONE or it would hold null.
    /// </summary>
    public static readonly elmevio.reportschema.@base.Strike NONE = CONST_NONE;

    public static elmevio.reportschema.@base.Strike createNone() {
      return CONST_NONE;
    }

    public static elmevio.reportschema.@base.Strike createSingle() {
      return CONST_SINGLE;
    }

    public static elmevio.reportschema.@base.Strike createDouble() {
      return CONST_DOUBLE;
    }

    /// <summary>
    /// Throws via Err.errM, passing this object, when the code matches no case; for codes 0 to 2 it
    /// does nothing.
    /// </summary>
    public virtual void match() {
      if (!isNone() && !isSingle() && !isDouble()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isNone() {
      return variant == 0;
    }

    public virtual bool isSingle() {
      return variant == 1;
    }

    public virtual bool isDouble() {
      return variant == 2;
    }

    public override string ToString() {
      string name;
      if (isNone()) {
        name = "none";
      } else if (isSingle()) {
        name = "single";
      } else if (isDouble()) {
        name = "double";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Compares codes; since each case has one shared object, this agrees with reference equality.
    /// A null argument gives false rather than throwing.
    /// </summary>
    public virtual bool eq(Strike obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is Strike && eq((Strike) obj);
    }

    /// <summary>
    /// For double (code 2): 2*(2-79) = -154, plus 1601 gives 1447, which is then XORed with
    /// TYPE_HASH, since + binds tighter than ^.
    /// </summary>
    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new Strike.ChoiceTraverser(this);
    }

    public static Strike.Constr constructor() {
      return new Strike.Constr();
    }

    public class Constr {
      private int chosen;

      private elmevio.reportschema.@base.Strike resultOrNull;

      public Constr() {
        chosen = -1;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new Strike.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Returns the object set by done, first passing it to SchemaException.errN; before done has
      /// run, that value is still null.
      /// </summary>
      public virtual Strike dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.reportschema.@base.Strike.Constr owner;

        /// <summary>
        /// No Strike case carries a value, so selecting a case with a typed payload always fails;
        /// cases are chosen through untypedVariantConstr.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "none")) {
            owner.chosen = 0;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "single")) {
            owner.chosen = 1;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "double")) {
            owner.chosen = 2;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Maps the chosen code to its shared object. The ensure limits this to one call per
        /// builder, and a builder with no accepted name reaches the default throw.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.reportschema.@base.Strike.createNone();
              break;
            case 1 :
              owner.resultOrNull = elmevio.reportschema.@base.Strike.createSingle();
              break;
            case 2 :
              owner.resultOrNull = elmevio.reportschema.@base.Strike.createDouble();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(Strike.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.reportschema.@base.Strike obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        return null;
      }

      /// <summary>
      /// Returns the same names untypedVariantConstr accepts, so a name read here rebuilds the same
      /// object through Constr.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isNone()) {
          name = "none";
        } else if (obj.isSingle()) {
          name = "single";
        } else if (obj.isDouble()) {
          name = "double";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(Strike obj) {
        this.obj = obj;
      }
    }
  }
}
