/*
 * A two-valued choice, func or proc, exposed to the schema runtime as a variant with no payload.
 * Its values are the two shared instances held in CONST_FUNC and CONST_PROC, selected by an int
 * variant of 0 or 1. ChoiceTraverser reports the variant name when a value is walked, and
 * ChoiceConstr turns a name back into the matching shared instance when one is built. Both use the
 * same strings "func" and "proc" that ToString produces, so a name written out is accepted when
 * read back.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.datatypes;

namespace elmevio.fileformat.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class FunctKind : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "FunctKind";

    static FunctKind() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 1862495684;

    /// <summary>
    /// The constructor is private and is called only for these two fields. The factories and
    /// ChoiceConstr return these instances, so every func value is this same object.
    /// </summary>
    private static readonly FunctKind CONST_FUNC = new FunctKind(0);

    private static readonly FunctKind CONST_PROC = new FunctKind(1);

    private readonly int variant;

    private FunctKind(int variant) {
      this.variant = variant;
    }

    public static elmevio.fileformat.types.erschema.FunctKind createFunc() {
      return CONST_FUNC;
    }

    public static elmevio.fileformat.types.erschema.FunctKind createProc() {
      return CONST_PROC;
    }

    /// <summary>
    /// Throws unless the value is one of the two known variants.
    /// </summary>
    public virtual void match() {
      if (!isFunc() && !isProc()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isFunc() {
      return variant == 0;
    }

    public virtual bool isProc() {
      return variant == 1;
    }

    public override string ToString() {
      string name;
      if (isFunc()) {
        name = "func";
      } else if (isProc()) {
        name = "proc";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Compares the variant number rather than object identity.
    /// </summary>
    public virtual bool eq(FunctKind obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is FunctKind && eq((FunctKind) obj);
    }

    public override int GetHashCode() {
      // Precedence makes this (variant * (variant - 79) + 1601) ^ TYPE_HASH. Variant 0 gives 1601
      // ^ TYPE_HASH, and variant 1 gives -78 + 1601 = 1523, so 1523 ^ TYPE_HASH.
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new FunctKind.ChoiceTraverser(this);
    }

    public static FunctKind.Constr constructor() {
      return new FunctKind.Constr();
    }

    public class Constr {
      /// <summary>
      /// Stays at -1 until untypedVariantConstr records 0 for func or 1 for proc.
      /// </summary>
      private int chosen;

      /// <summary>
      /// Set only by ChoiceConstr.done, to one of the two shared instances.
      /// </summary>
      private elmevio.fileformat.types.erschema.FunctKind resultOrNull;

      public Constr() {
        chosen = -1;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new FunctKind.Constr.ChoiceConstr(this);
      }

      public virtual FunctKind dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.erschema.FunctKind.Constr owner;

        /// <summary>
        /// Neither variant carries a value, so the typed path is refused.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        public override void untypedVariantConstr(string variantName) {
          // A variant may be chosen only once per constructor, and an unknown name throws.
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "func")) {
            owner.chosen = 0;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "proc")) {
            owner.chosen = 1;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Runs only once, while resultOrNull is still null, and turns the recorded choice into the
        /// shared instance. If no variant was chosen, chosen is still -1 and this throws.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.erschema.FunctKind.createFunc();
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.erschema.FunctKind.createProc();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(FunctKind.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.erschema.FunctKind obj;

      /// <summary>
      /// Neither variant has a payload to traverse.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        return null;
      }

      public override string getVariantName() {
        string name;
        if (obj.isFunc()) {
          name = "func";
        } else if (obj.isProc()) {
          name = "proc";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(FunctKind obj) {
        this.obj = obj;
      }
    }
  }
}
