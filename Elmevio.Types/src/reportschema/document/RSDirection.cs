/*
 * Two-valued enumeration of left-to-right or right-to-left, stored as an int variant of 0 or 1,
 * with one shared instance per value. For the schema runtime it is a variant with no payload.
 * ChoiceTraverser reports the variant name, and Constr with ChoiceConstr turns a name back into
 * the matching shared instance. The names "leftToRight" and "rightToLeft" are used the same way in
 * ToString, the traverser and the builder, so a name produced by one is accepted by the other.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSDirection : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSDirection";

    static RSDirection() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    /// <summary>
    /// Constant XORed into GetHashCode.
    /// </summary>
    private const int TYPE_HASH = 589502014;

    /// <summary>
    /// Only these two instances are created in this class. Both factories and the builder return
    /// them, so equal values are also the same reference.
    /// </summary>
    private static readonly RSDirection CONST_LEFTTORIGHT = new RSDirection(0);

    private static readonly RSDirection CONST_RIGHTTOLEFT = new RSDirection(1);

    private readonly int variant;

    private RSDirection(int variant) {
      this.variant = variant;
    }

    public static elmevio.reportschema.document.RSDirection createLeftToRight() {
      return CONST_LEFTTORIGHT;
    }

    public static elmevio.reportschema.document.RSDirection createRightToLeft() {
      return CONST_RIGHTTOLEFT;
    }

    /// <summary>
    /// Throws through ocean.common.Err.errM when the variant is neither value; for the two shared
    /// instances it returns normally.
    /// </summary>
    public virtual void match() {
      if (!isLeftToRight() && !isRightToLeft()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isLeftToRight() {
      return variant == 0;
    }

    public virtual bool isRightToLeft() {
      return variant == 1;
    }

    public override string ToString() {
      string name;
      if (isLeftToRight()) {
        name = "leftToRight";
      } else if (isRightToLeft()) {
        name = "rightToLeft";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Compares only the variant number; null gives false.
    /// </summary>
    public virtual bool eq(RSDirection obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is RSDirection && eq((RSDirection) obj);
    }

    /// <summary>
    /// Operator precedence makes this (variant * (variant - 79) + 1601) ^ TYPE_HASH. Variant 0
    /// gives 1601 ^ TYPE_HASH, and variant 1 gives (-78 + 1601) = 1523 ^ TYPE_HASH, so the two
    /// values hash differently.
    /// </summary>
    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new RSDirection.ChoiceTraverser(this);
    }

    public static RSDirection.Constr constructor() {
      return new RSDirection.Constr();
    }

    /// <summary>
    /// chosen stays -1 until a variant name is read and then becomes 0 or 1; resultOrNull is filled
    /// in by done.
    /// </summary>
    public class Constr {
      private int chosen;

      private elmevio.reportschema.document.RSDirection resultOrNull;

      public Constr() {
        chosen = -1;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSDirection.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Meant to be called after done; errN is applied to the result before it is returned.
      /// </summary>
      public virtual RSDirection dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.reportschema.document.RSDirection.Constr owner;

        /// <summary>
        /// Neither variant carries a value, so a typed variant is always rejected.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Accepts only one name, since chosen must still be -1, and an unknown name throws; for
        /// example, "rightToLeft" sets chosen to 1.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "leftToRight")) {
            owner.chosen = 0;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "rightToLeft")) {
            owner.chosen = 1;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Fails if a result is already set or if no valid name was chosen; otherwise it stores the
        /// shared instance that matches chosen.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.reportschema.document.RSDirection.createLeftToRight();
              break;
            case 1 :
              owner.resultOrNull = elmevio.reportschema.document.RSDirection.createRightToLeft();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(RSDirection.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.reportschema.document.RSDirection obj;

      /// <summary>
      /// Always null, because neither variant carries a value.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        return null;
      }

      public override string getVariantName() {
        string name;
        if (obj.isLeftToRight()) {
          name = "leftToRight";
        } else if (obj.isRightToLeft()) {
          name = "rightToLeft";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(RSDirection obj) {
        this.obj = obj;
      }
    }
  }
}
