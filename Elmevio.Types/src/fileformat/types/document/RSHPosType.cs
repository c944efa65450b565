/*
 * Models a three-way choice, left, right or center, with no payload. Each choice is a single
 * shared instance kept in a static field, and RSHTabPos uses this type for its kind field. The
 * codes follow that order: 0 left, 1 right, 2 center. That differs from RSHAlign, even though the
 * names match. Values are built from a name through Constr.ChoiceConstr and read back by name
 * through ChoiceTraverser, both using the same strings as ToString.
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
  public class RSHPosType : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSHPosType";

    static RSHPosType() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -723264633;

    /// <summary>
    /// Here code 1 is right and code 2 is center, the reverse of RSHAlign. Any code-based logic
    /// copied between the two types must be adjusted.
    /// </summary>
    private static readonly RSHPosType CONST_LEFT = new RSHPosType(0);

    private static readonly RSHPosType CONST_RIGHT = new RSHPosType(1);

    private static readonly RSHPosType CONST_CENTER = new RSHPosType(2);

    private readonly int variant;

    /// <summary>
    /// Only the three constants above call this, so every value has code 0, 1 or 2.
    /// </summary>
    private RSHPosType(int variant) {
      this.variant = variant;
    }

    public static elmevio.fileformat.types.document.RSHPosType createLeft() {
      return CONST_LEFT;
    }

    public static elmevio.fileformat.types.document.RSHPosType createRight() {
      return CONST_RIGHT;
    }

    public static elmevio.fileformat.types.document.RSHPosType createCenter() {
      return CONST_CENTER;
    }

    /// <summary>
    /// Acts as an exhaustiveness check. It throws the errM error for any code outside the three
    /// variants.
    /// </summary>
    public virtual void match() {
      if (!isLeft() && !isRight() && !isCenter()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isLeft() {
      return variant == 0;
    }

    public virtual bool isRight() {
      return variant == 1;
    }

    public virtual bool isCenter() {
      return variant == 2;
    }

    public override string ToString() {
      string name;
      if (isLeft()) {
        name = "left";
      } else if (isRight()) {
        name = "right";
      } else if (isCenter()) {
        name = "center";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Compares codes rather than references. A null argument is unequal.
    /// </summary>
    public virtual bool eq(RSHPosType obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is RSHPosType && eq((RSHPosType) obj);
    }

    /// <summary>
    /// Same formula as RSHAlign's, applied to this type's codes. Left (0) gives 1601, right (1)
    /// gives 1523 and center (2) gives 1447, each XORed with this type's TYPE_HASH. So the same
    /// name hashes differently in the two types.
    /// </summary>
    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new RSHPosType.ChoiceTraverser(this);
    }

    public static RSHPosType.Constr constructor() {
      return new RSHPosType.Constr();
    }

    /// <summary>
    /// chosen holds -1 until a name is accepted. resultOrNull is set only by done, and dispose
    /// returns it afterwards.
    /// </summary>
    public class Constr {
      private int chosen;

      private elmevio.fileformat.types.document.RSHPosType resultOrNull;

      public Constr() {
        chosen = -1;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSHPosType.Constr.ChoiceConstr(this);
      }

      public virtual RSHPosType dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.document.RSHPosType.Constr owner;

        /// <summary>
        /// Always throws: no variant has a value that could be built.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// A second call on the same builder fails the chosen == -1 check. A name other than the
        /// three listed throws.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "left")) {
            owner.chosen = 0;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "right")) {
            owner.chosen = 1;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "center")) {
            owner.chosen = 2;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// The guard on resultOrNull lets done succeed only once. A builder that never received a
        /// valid name reaches the default branch and throws.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSHPosType.createLeft();
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSHPosType.createRight();
              break;
            case 2 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSHPosType.createCenter();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(RSHPosType.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.document.RSHPosType obj;

      /// <summary>
      /// No variant carries a value, so there is nothing to return.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        return null;
      }

      public override string getVariantName() {
        string name;
        if (obj.isLeft()) {
          name = "left";
        } else if (obj.isRight()) {
          name = "right";
        } else if (obj.isCenter()) {
          name = "center";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(RSHPosType obj) {
        this.obj = obj;
      }
    }
  }
}
