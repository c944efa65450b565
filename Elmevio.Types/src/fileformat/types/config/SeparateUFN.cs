/*
 * Keeps a list of ServerWithState entries in an ObjectArray and never changes it once built; add
 * returns a longer copy instead. The schema runtime reads the list through ElemTraverser, element
 * by element in index order. It builds a list through Constr: ElemConstr opens one ServerWithState
 * constructor for each nextElemConstr call and appends the element when the following call or done
 * arrives. dispose then hands back the result. EMPTY is the shared, zero-length start of each
 * build.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.fileformat.types.config {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SeparateUFN : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "SeparateUFN";

    static SeparateUFN() {
      SCHEMA = elmevio.fileformat.types.config.MetaSchemaConfiguration.SCHEMA;
    }

    /// <summary>
    /// XORed into every hash of this type.
    /// </summary>
    private const int TYPE_HASH = 469792186;

    /// <summary>
    /// These three are the only instances made in this code, because the constructor is private;
    /// the create methods return them instead of new objects.
    /// </summary>
    private static readonly SeparateUFN CONST_YES = new SeparateUFN(0);

    private static readonly SeparateUFN CONST_NO = new SeparateUFN(1);

    private static readonly SeparateUFN CONST_BOTH = new SeparateUFN(2);

    private readonly int variant;

    private SeparateUFN(int variant) {
      this.variant = variant;
    }

    public static elmevio.fileformat.types.config.SeparateUFN createYes() {
      return CONST_YES;
    }

    public static elmevio.fileformat.types.config.SeparateUFN createNo() {
      return CONST_NO;
    }

    public static elmevio.fileformat.types.config.SeparateUFN createBoth() {
      return CONST_BOTH;
    }

    /// <summary>
    /// Throws through ocean.common.Err.errM when variant is none of 0, 1 or 2. Each of the three
    /// shared instances passes.
    /// </summary>
    public virtual void match() {
      if (!isYes() && !isNo() && !isBoth()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isYes() {
      return variant == 0;
    }

    public virtual bool isNo() {
      return variant == 1;
    }

    public virtual bool isBoth() {
      return variant == 2;
    }

    public override string ToString() {
      string name;
      if (isYes()) {
        name = "yes";
      } else if (isNo()) {
        name = "no";
      } else if (isBoth()) {
        name = "both";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(SeparateUFN obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is SeparateUFN && eq((SeparateUFN) obj);
    }

    public override int GetHashCode() {
      // Parsed as (variant * (variant - 79) + 1601) ^ TYPE_HASH. Variant 0 gives 1601 ^ TYPE_HASH,
      // 1 gives 1523 ^ TYPE_HASH, and 2 gives 1447 ^ TYPE_HASH.
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new SeparateUFN.ChoiceTraverser(this);
    }

    public static SeparateUFN.Constr constructor() {
      return new SeparateUFN.Constr();
    }

    public class Constr {
      /// <summary>
      /// Index chosen by untypedVariantConstr; -1 means no name has been given yet.
      /// </summary>
      private int chosen;

      private elmevio.fileformat.types.config.SeparateUFN resultOrNull;

      public Constr() {
        chosen = -1;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new SeparateUFN.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// resultOrNull is set only by ChoiceConstr.done, so before done it is still null when it is
      /// passed to errN.
      /// </summary>
      public virtual SeparateUFN dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.config.SeparateUFN.Constr owner;

        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          // None of the three variants carries a value, so no typed variant constructor exists and
          // this always throws.
          throw schema.runtime.err.SchemaException.err();
        }

        public override void untypedVariantConstr(string variantName) {
          // Each Constr accepts a single name. A second call finds chosen already set and fails.
          // An unknown name throws without changing chosen.
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "yes")) {
            owner.chosen = 0;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "no")) {
            owner.chosen = 1;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "both")) {
            owner.chosen = 2;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        public override void done() {
          // A second done is stopped because resultOrNull is already set. If no name was given,
          // chosen is still -1, reaches the default case and throws.
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.config.SeparateUFN.createYes();
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.config.SeparateUFN.createNo();
              break;
            case 2 :
              owner.resultOrNull = elmevio.fileformat.types.config.SeparateUFN.createBoth();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(SeparateUFN.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.config.SeparateUFN obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        // The variants carry no payload, so there is no value to traverse; only the name from
        // getVariantName matters.
        return null;
      }

      /// <summary>
      /// Returns the same strings that untypedVariantConstr accepts, so a traversed value rebuilt
      /// by name yields the same shared instance.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isYes()) {
          name = "yes";
        } else if (obj.isNo()) {
          name = "no";
        } else if (obj.isBoth()) {
          name = "both";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(SeparateUFN obj) {
        this.obj = obj;
      }
    }
  }
}
