/*
 * Models text alignment as a closed set of four values, left, center, right and justify, stored as
 * variant numbers 0 to 3. The public factories return four shared instances. ToString,
 * untypedVariantConstr and ChoiceTraverser.getVariantName all use the same name strings, so a
 * value the runtime reads by name can be rebuilt from that name. No variant carries a payload,
 * which is why the typed constructor path throws and the traverser has no value to return.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.@base;

namespace elmevio.fileformat.types.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSTextAlign : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSTextAlign";

    static RSTextAlign() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 486581399;

    /// <summary>
    /// The shown code calls the private constructor only for these four shared instances, so every
    /// value has variant 0, 1, 2 or 3.
    /// </summary>
    private static readonly RSTextAlign CONST_LEFT = new RSTextAlign(0);

    private static readonly RSTextAlign CONST_CENTER = new RSTextAlign(1);

    private static readonly RSTextAlign CONST_RIGHT = new RSTextAlign(2);

    private static readonly RSTextAlign CONST_JUSTIFY = new RSTextAlign(3);

    private readonly int variant;

    private RSTextAlign(int variant) {
      this.variant = variant;
    }

    /// <summary>
    /// The factories hand out the shared instances instead of allocating, so repeated calls return
    /// the same object.
    /// </summary>
    public static elmevio.fileformat.types.document.RSTextAlign createLeft() {
      return CONST_LEFT;
    }

    public static elmevio.fileformat.types.document.RSTextAlign createCenter() {
      return CONST_CENTER;
    }

    public static elmevio.fileformat.types.document.RSTextAlign createRight() {
      return CONST_RIGHT;
    }

    public static elmevio.fileformat.types.document.RSTextAlign createJustify() {
      return CONST_JUSTIFY;
    }

    /// <summary>
    /// Throws through ocean.common.Err.errM when the variant is outside 0 to 3; none of the four
    /// shared instances triggers it.
    /// </summary>
    public virtual void match() {
      if (!isLeft() && !isCenter() && !isRight() && !isJustify()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isLeft() {
      return variant == 0;
    }

    public virtual bool isCenter() {
      return variant == 1;
    }

    public virtual bool isRight() {
      return variant == 2;
    }

    public virtual bool isJustify() {
      return variant == 3;
    }

    /// <summary>
    /// Maps the variant to its lower-case name, which must stay identical to the name
    /// untypedVariantConstr accepts so that text and construction agree.
    /// </summary>
    public override string ToString() {
      string name;
      if (isLeft()) {
        name = "left";
      } else if (isCenter()) {
        name = "center";
      } else if (isRight()) {
        name = "right";
      } else if (isJustify()) {
        name = "justify";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Compares only the variant number; a null argument gives false.
    /// </summary>
    public virtual bool eq(RSTextAlign obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is RSTextAlign && eq((RSTextAlign) obj);
    }

    /// <summary>
    /// Because ^ binds more loosely than +, the quadratic is evaluated first and then XORed with
    /// TYPE_HASH. Variants 0, 1, 2 and 3 give 1601, 1523, 1447 and 1373 before the XOR, so the four
    /// hashes differ.
    /// </summary>
    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new RSTextAlign.ChoiceTraverser(this);
    }

    public static RSTextAlign.Constr constructor() {
      return new RSTextAlign.Constr();
    }

    public class Constr {
      /// <summary>
      /// The variant number picked by name, or -1 until untypedVariantConstr runs.
      /// </summary>
      private int chosen;

      private elmevio.fileformat.types.document.RSTextAlign resultOrNull;

      public Constr() {
        chosen = -1;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSTextAlign.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Yields the value stored by done; before done has run, resultOrNull is still null.
      /// </summary>
      public virtual RSTextAlign dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.document.RSTextAlign.Constr owner;

        /// <summary>
        /// Every variant is payload-free, so asking for a typed variant always throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        public override void untypedVariantConstr(string variantName) {
          // Only one name may be chosen per constructor, and any name other than the four listed
          // throws.
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "left")) {
            owner.chosen = 0;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "center")) {
            owner.chosen = 1;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "right")) {
            owner.chosen = 2;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "justify")) {
            owner.chosen = 3;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        public override void done() {
          // Builds the value only once. If no name was given, chosen is still -1 and the default
          // branch throws.
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSTextAlign.createLeft();
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSTextAlign.createCenter();
              break;
            case 2 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSTextAlign.createRight();
              break;
            case 3 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSTextAlign.createJustify();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(RSTextAlign.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.document.RSTextAlign obj;

      /// <summary>
      /// No variant has a payload, so there is never a value to traverse.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        return null;
      }

      public override string getVariantName() {
        string name;
        if (obj.isLeft()) {
          name = "left";
        } else if (obj.isCenter()) {
          name = "center";
        } else if (obj.isRight()) {
          name = "right";
        } else if (obj.isJustify()) {
          name = "justify";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(RSTextAlign obj) {
        this.obj = obj;
      }
    }
  }
}
