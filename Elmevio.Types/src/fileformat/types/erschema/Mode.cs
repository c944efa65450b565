/*
 * Represents one of three fixed modes, in, out and inout, as an immutable schema value. Each mode
 * is a shared instance built once from a private integer variant (0, 1 or 2), so the create
 * methods return the same object on every call and equality reduces to comparing variants. The
 * nested Constr builds a Mode step by step from a variant name, and ChoiceTraverser reports that
 * name back. The strings "in", "out" and "inout" must therefore stay in step across ToString,
 * ChoiceConstr and ChoiceTraverser.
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
  public class Mode : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "Mode";

    static Mode() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 2403779;

    /// <summary>
    /// These three shared instances are the only place the private constructor is called, so
    /// variant only ever holds 0, 1 or 2.
    /// </summary>
    private static readonly Mode CONST_IN = new Mode(0);

    private static readonly Mode CONST_OUT = new Mode(1);

    private static readonly Mode CONST_INOUT = new Mode(2);

    private readonly int variant;

    private Mode(int variant) {
      this.variant = variant;
    }

    public static elmevio.fileformat.types.erschema.Mode createIn() {
      return CONST_IN;
    }

    public static elmevio.fileformat.types.erschema.Mode createOut() {
      return CONST_OUT;
    }

    public static elmevio.fileformat.types.erschema.Mode createInout() {
      return CONST_INOUT;
    }

    /// <summary>
    /// Throws the error built by ocean.common.Err.errM when the variant matches none of the three
    /// known values; otherwise it returns with no effect.
    /// </summary>
    public virtual void match() {
      if (!isIn() && !isOut() && !isInout()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isIn() {
      return variant == 0;
    }

    public virtual bool isOut() {
      return variant == 1;
    }

    public virtual bool isInout() {
      return variant == 2;
    }

    public override string ToString() {
      string name;
      if (isIn()) {
        name = "in";
      } else if (isOut()) {
        name = "out";
      } else if (isInout()) {
        name = "inout";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(Mode obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is Mode && eq((Mode) obj);
    }

    /// <summary>
    /// C# binds + tighter than ^, so the polynomial is computed first and then xored with
    /// TYPE_HASH. Variant 0 gives 1601, variant 1 gives 1*(-78)+1601 = 1523, and variant 2 gives
    /// 2*(-77)+1601 = 1447; each is then xored with 2403779.
    /// </summary>
    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new Mode.ChoiceTraverser(this);
    }

    public static Mode.Constr constructor() {
      return new Mode.Constr();
    }

    public class Constr {
      /// <summary>
      /// Index of the variant picked by untypedVariantConstr; it stays -1 until a name is given.
      /// </summary>
      private int chosen;

      private elmevio.fileformat.types.erschema.Mode resultOrNull;

      public Constr() {
        chosen = -1;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new Mode.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Returns the Mode that ChoiceConstr.done stored, after passing it through errN;
      /// resultOrNull stays null until done has run.
      /// </summary>
      public virtual Mode dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.erschema.Mode.Constr owner;

        /// <summary>
        /// No mode carries a payload, so a typed variant is never accepted.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        public override void untypedVariantConstr(string variantName) {
          // A variant name may be given only once per builder; a second call finds chosen already
          // set away from -1.
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "in")) {
            owner.chosen = 0;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "out")) {
            owner.chosen = 1;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "inout")) {
            owner.chosen = 2;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        public override void done() {
          // done may run only once. It maps the chosen index to the shared instance, and an index
          // still at -1 falls to the default branch and throws.
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.erschema.Mode.createIn();
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.erschema.Mode.createOut();
              break;
            case 2 :
              owner.resultOrNull = elmevio.fileformat.types.erschema.Mode.createInout();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(Mode.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.erschema.Mode obj;

      /// <summary>
      /// A mode carries no value beyond its name, so there is nothing to traverse under the
      /// variant.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        return null;
      }

      public override string getVariantName() {
        string name;
        if (obj.isIn()) {
          name = "in";
        } else if (obj.isOut()) {
          name = "out";
        } else if (obj.isInout()) {
          name = "inout";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(Mode obj) {
        this.obj = obj;
      }
    }
  }
}
